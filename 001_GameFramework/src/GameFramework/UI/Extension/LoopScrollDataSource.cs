/*
 * Abstract provider that fills a scroll item for an index; the handler defaults to a no-op
 * delegate.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace GameFramework.UI.Extension
{
    public abstract class LoopScrollDataSource
    {
        public abstract void ProvideData(Transform transform, int idx);
        public Action<Transform, int> onLoadNextItemHandler = (a, b) => { };

        public int idx { get; set; }
    }
}
