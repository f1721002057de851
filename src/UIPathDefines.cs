/*
 * Holds Resources-relative folder constants for UI prefabs and maps each known EnumUIType to a
 * prefab path under UI_PREFAB. GetPrefabPathByType builds the path by string concatenation. For a
 * type with no case, it logs and returns an empty string. GetUIScriptByType returns null for every
 * input.
 */
using System;

/// <summary>
/// 关于UI预设的路径，脚本
/// </summary>
public static class UIPathDefines
{
//	/// <summary>
//	/// UI预设目录
//	/// </summary>
    public const string UI_PREFAB = "UI/";//改成resource下路径
//	/// <summary>
//	/// UI控件预设目录
//	/// </summary>
    public const string UI_CONTROLS_PREFAB = "UIPrefab/Control/";
//	/// <summary>
//	/// SubUI预设目录
//	/// </summary>
    public const string UI_SUBUI_PREFAB = "UIPrefab/SubUI/";
//	/// <summary>
//	/// icon prefab文件夹
//	/// </summary>
    public const string UI_IOCN_PATH = "UI/Icon/";

//	/// <summary>
//	/// EnumUIType -- Value
//	/// </summary>
//	/// <returns>The path by type.</returns>
//	/// <param name="_uiType">UIType.</param>
	public static string GetPrefabPathByType (EnumUIType _uiType)
	{
		// The path stays empty unless a case matches, so callers get string.Empty for an unmapped
		// type.
		string path = string.Empty;
		// Each case appends a fixed prefab name to UI_PREFAB. For example, EnumUIType.PanelShop
		// gives "UI/PanelShop". A new panel type needs its own case here, or it falls to default.
		switch (_uiType) {
		//主界面
		case EnumUIType.PanelMain:
			path = UI_PREFAB + "PanelMain";
			break;
		case EnumUIType.PanelGameSetting:
			path = UI_PREFAB + "PanelGameSetting";
			break;
		case EnumUIType.PanelSelectAoteman:
		path = UI_PREFAB + "PanelSelectAoteman";
			break;
		case EnumUIType.PanelSelectChapter:
			path=UI_PREFAB + "PanelSelectChapter";
			break;
		case EnumUIType.PanelWeapon:
			path=UI_PREFAB + "PanelWeapon";
			break;
		case EnumUIType.PanelHoly:
			path=UI_PREFAB + "PanelHoly";
			break;
		case EnumUIType.PanelShop:
			path=UI_PREFAB + "PanelShop";
			break;
		case EnumUIType.PanelDraw:
			path=UI_PREFAB + "PanelDraw";
			break;
		case EnumUIType.PanelBossChallenge:
			path=UI_PREFAB + "PanelBossChallenge";
			break;
		case EnumUIType.PanelParadiseLost:
			path=UI_PREFAB + "PanelParadiseLost";
			break;
		case EnumUIType.PanelVip:
			path=UI_PREFAB + "PanelVip";
			break;
		case EnumUIType.PanelIsBuy:
			path=UI_PREFAB + "PanelIsBuy";
			break;
		case EnumUIType.PanelAotemanUpdate2:
			path=UI_PREFAB + "PanelAotemanUpdate2";
			break;
		case EnumUIType.PanelLackFragment:
			path=UI_PREFAB + "PanelLackFragment";
			break;
		case EnumUIType.PanelChapterGoal:
			path=UI_PREFAB + "PanelChapterGoal";
			break;
		case EnumUIType.PanelSkill:
			path=UI_PREFAB + "PanelSkill";
			break;
		case EnumUIType.GamePanel:
			path=UI_PREFAB + "GamePanel";
			break;
		case EnumUIType.PanelSuccess:
			path=UI_PREFAB + "PanelSuccess";
			break;
		case EnumUIType.PanelFailure:
			path=UI_PREFAB + "PanelFailure";
			break;
		case EnumUIType.PanelAchieve:
			path=UI_PREFAB + "PanelAchieve";
			break;
		case EnumUIType.PanelSevenLogin:
			path=UI_PREFAB + "PanelSevenLogin";
			break;
		case EnumUIType.PanelLoading:
			path=UI_PREFAB + "PanelLoading";
			break;
		case EnumUIType.Top:
			path=UI_PREFAB + "Top";
			break;
		case EnumUIType.PanelJuqing:
			path = UI_PREFAB + "PanelJuqing";
			break;
		case EnumUIType.PanelChangeMode:
			path = UI_PREFAB + "PanelChangeMode";
			break;
		case EnumUIType.PanelTanChu:
			path = UI_PREFAB + "PanelTanChu";
			break;
		case EnumUIType.PanelTutorial:
			path = UI_PREFAB + "PanelTutorial";
			break;
		case EnumUIType.PanelGetNew:
			path=UI_PREFAB + "PanelGetNew";
			break;
		case EnumUIType.PanelPassCG:
			path=UI_PREFAB + "PanelPassCG";
			break;
		case EnumUIType.PanelSuitUp:
			path=UI_PREFAB + "PanelSuitUp";
			break;
		case EnumUIType.PanelNewRoleBuyPanel:
			path=UI_PREFAB + "PanelNewRoleBuyPanel";
			break;

		case EnumUIType.PanelNewSecondGiftPanel:
			path=UI_PREFAB + "PanelNewSecondGiftPanel";
			break;
		case EnumUIType.PanelGongGao:
			path=UI_PREFAB + "PanelGongGao";
			break;
		// An unmapped type is only logged through DebugUtil with its name, and then the empty path
		// is returned.
		default:
			DebugUtil.Debug("Not Find EnumUIType! type: "+_uiType.ToString(),true);
			break;
		}
		return path;
	}
		
	public static Type GetUIScriptByType (EnumUIType _uiType)
	{
		// No type is looked up, so every call returns null whatever the argument.
		Type type = null;

		return type;
	}
}
