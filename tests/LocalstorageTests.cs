using GameFramework;
using GameFramework.Localstorage;
using Xunit;

namespace Tests
{
    public class LocalstorageTests : SceneTest
    {
        [Fact]
        public void GetModuleBuildsTheModuleOnce()
        {
            ILocalstorageManager storage = GameFrameworkEntry.GetModule<ILocalstorageManager>();
            Assert.IsType<LocalstorageManager>(storage);
            Assert.Same(storage, GameFrameworkEntry.GetModule<ILocalstorageManager>());
        }
    }
}
