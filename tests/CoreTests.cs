/*
 * Tests small shared services: logging through LogWriter and DebugUtil, prefab paths from
 * UIPathDefines, the GoodManager and CoroutineController singletons, the layer numbers and masks
 * in ConstData, and the Delay and ShowEffects components. Scene.Logs captures what a call writes
 * to the log as pairs of log type and message.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CoreTests
{
    [Fact]
    public void LogWriterSendsEachLevelToItsDebugCallAndNothingWithoutEditorLog()
    {
        LogWriter writer = new LogWriter();
        Dictionary<E_LogLevel, LogType> expected = new Dictionary<E_LogLevel, LogType>
        {
            { E_LogLevel.DEBUG, LogType.Log }, { E_LogLevel.INFO, LogType.Log }, { E_LogLevel.WARNING, LogType.Warning },
            { E_LogLevel.ERROR, LogType.Error }, { E_LogLevel.EXCEPTION, LogType.Error }, { E_LogLevel.CRITICAL, LogType.Error },
        };
        foreach (KeyValuePair<E_LogLevel, LogType> level in expected)
        {
            // The third argument turns editor logging on. With true, each level writes exactly one
            // entry of its matching type; with false, nothing is written.
            var logs = Scene.Logs(() => writer.WriteLog("m", level.Key, true));
            Assert.Equal(new[] { new KeyValuePair<LogType, string>(level.Value, "m") }, logs);
            Assert.Empty(Scene.Logs(() => writer.WriteLog("m", level.Key, false)));
        }
        Assert.Equal(LogType.Log, Scene.Logs(() => DebugUtil.Debug("d", true)).Single().Key);
        Assert.Empty(Scene.Logs(() => DebugUtil.Debug("d", false)));
    }

    [Fact]
    public void UIPathIsThePrefabFolderAndNameAndAnUnknownTypeIsLogged()
    {
        Assert.Equal("UI/PanelShop", UIPathDefines.GetPrefabPathByType(EnumUIType.PanelShop));
        string path = null;
        // A value with no path, here 999, returns an empty string and logs one message that names
        // it.
        var logs = Scene.Logs(() => path = UIPathDefines.GetPrefabPathByType((EnumUIType)999));
        Assert.Equal(string.Empty, path);
        Assert.Contains("Not Find EnumUIType! type: 999", logs.Single().Value);
    }

    [Fact]
    public void SingletonsAreMadeOnce()
    {
        GoodManager goods = GoodManager.mInstance;
        // Constructing another GoodManager logs one message and leaves mInstance on the first
        // instance.
        Assert.Contains("GoodManager Singleton Instance is not null", Scene.Logs(() => new GoodManager()).Single().Value);
        Assert.Same(goods, GoodManager.mInstance);

        CoroutineController controller = CoroutineController.mInstance;
        // The controller lives on a GameObject named DDOLGameObject and is reused on later reads.
        Assert.Same(GameObject.Find("DDOLGameObject"), controller.gameObject);
        Assert.Same(controller, CoroutineController.mInstance);
    }

    [Fact]
    public void LayersAreTheProjectLayersAndMasksTheirBits()
    {
        int[] layers = { ConstData.DefaultLayer, ConstData.PlayerLayer, ConstData.GroundLayer, ConstData.EnemyLayer, ConstData.BoardLayer,
            ConstData.PetLayer, ConstData.TriggerLayer, ConstData.VehicleLayer, ConstData.BridgeLayer, ConstData.ShieldLayer };
        LayerMask[] masks = { ConstData.DefaultLayerMask, ConstData.PlayerLayerMask, ConstData.GroundLayerMask, ConstData.EnemyLayerMask, ConstData.BoardLayerMask,
            ConstData.PetLayerMask, ConstData.TriggerLayerMask, ConstData.VehicleLayerMask, ConstData.BridgeLayerMask, ConstData.ShieldLayerMask };
        Assert.Equal(new[] { 0, 8, 9, 10, 11, 12, 13, 14, 15, 16 }, layers);
        // Each mask must be the single bit of its layer, so PlayerLayer 8 gives the mask value
        // 256.
        Assert.Equal(layers.Select(l => 1 << l), masks.Select(m => m.value));
    }

    [Fact]
    public void DelayHidesItsObjectThenShowsItForGood()
    {
        // Delay hides its object at once and shows it after its 1 s delayTime: still hidden at 0.6
        // s, shown at 1.2 s, and three more seconds must not hide it again.
        Delay delay = Scene.Add<Delay>(d => d.delayTime = 1f);
        Assert.False(delay.gameObject.activeSelf);
        Engine.Step(0.6f);
        Assert.False(delay.gameObject.activeSelf);
        Engine.Step(0.6f);
        Assert.True(delay.gameObject.activeSelf);
        Scene.Steps(3, 1f);
        Assert.True(delay.gameObject.activeSelf);
    }

    [Fact]
    public void ShowEffectsShowsEveryEffect()
    {
        GameObject[] effects = { new GameObject("a"), new GameObject("b") };
        effects[0].SetActive(false);
        effects[1].SetActive(false);
        // Both effects start hidden, and adding ShowEffects must turn each one on.
        Scene.Add<ShowEffects>(s => s.effects = effects);
        Assert.All(effects, e => Assert.True(e.activeSelf));
    }
}
