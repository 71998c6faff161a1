/*
 * A framework component whose Awake only defers to the base class and whose Update does nothing.
 */
using UnityEngine;
using UnityGameFramework.Runtime;

namespace GTPush{
    public class PushComponent : GameFrameworkComponent
    {
        bool tokenSent = false;

        protected override void Awake()
        {
            base.Awake();
        }

        void Update()
        {
        }
    }
}
