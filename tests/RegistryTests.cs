/*
 * Drives the GoodManager and ModuleManager singletons: goods are stored by item id, fetched by
 * type, consumed and removed, while modules are stored by key, fetched and released when
 * unregistered.
 */
using UnityEngine;
using Xunit;

public class RegistryTests
{
    class Potion : BaseGood
    {
        public Potion(int itemId, int count) : base(itemId, count)
        {
        }
    }

    class CountingModule : BaseModule
    {
        public int released;

        public override void Release()
        {
            // Counts Release calls so the tests can see how often unregistration releases a
            // module.
            released++;
        }
    }

    class OtherModule : CountingModule
    {
    }

    [Fact]
    public void GoodsAreAddedFoundUsedAndRemoved()
    {
        GoodManager goods = GoodManager.mInstance;
        Potion potion = new Potion(9001, 5);
        goods.AddGood(potion);
        // Uses potion's id; the asserts below expect the first good to stay stored.
        goods.AddGood(new Potion(9001, 1));
        Assert.Same(potion, goods.Get<Potion>(9001));
        Assert.Same(potion, goods.Get<BaseGood>(9001));

        // 5 minus 2 leaves 3.
        goods.UseGood(9001, 2);
        Assert.Equal(3, potion.mCount);
        // An unknown id logs a message and leaves potion's count at 3.
        Assert.Contains("There is no the good ,key:9002", Scene.Logs(() => goods.UseGood(9002, 1))[0].Value);
        Assert.Equal(3, potion.mCount);

        goods.RemoveGood(potion);
        Assert.Null(goods.Get<BaseGood>(9001));
    }

    [Fact]
    public void ModulesAreRegisteredFoundAndReleased()
    {
        ModuleManager modules = ModuleManager.mInstance;
        CountingModule counting = new CountingModule();
        OtherModule other = new OtherModule();
        modules.Register(counting);
        // Uses the key that Get<CountingModule> looks up, which still returns counting, so the
        // first entry is kept.
        modules.Register(typeof(CountingModule).ToString(), new CountingModule());
        modules.Register("other", other);
        Assert.Same(counting, modules.Get<CountingModule>());
        Assert.Same(other, modules.Get("other"));

        modules.UnRegister(counting);
        Assert.Equal(1, counting.released);
        Assert.Null(modules.Get<CountingModule>());

        // Releases the modules still registered, so other's counter reaches 1.
        modules.UnRegisterAll();
        Assert.Equal(1, other.released);
        Assert.Null(modules.Get("other"));
    }
}
