/*
 * Registers wrap classes with the state pointer L on demand, keyed by type name, and runs each
 * name's registration at most once per process. Bind ignores a null name or one already in
 * wrapList. Otherwise it records the name, appends Wrap to form a key, and calls the static
 * Register(L) of the wrap class whose key matches. A name is recorded whether or not a case
 * matches it, so an unmatched name is never tried again.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The class is static, so wrapList and its contents last for the whole process. They are shared by
/// every caller and by every L passed to Bind.
/// </summary>
public static class LuaBinder
{	
	/// <summary>
	/// Holds the names passed to Bind, without the Wrap suffix, in the order they were first seen.
	/// The list is public and mutable: removing a name lets the next Bind call for it run Register
	/// again. List.Contains is a linear scan, so each lookup costs up to one string compare per
	/// name already bound.
	/// </summary>
	public static List<string> wrapList = new List<string> ();
	
	/// <summary>
	/// Takes the state pointer and a type name. Because the name defaults to null, Bind(L) alone
	/// does nothing. Bind returns no result, so a caller cannot tell a fresh registration from a
	/// skipped or unmatched one.
	/// </summary>
	public static void Bind(IntPtr L, string type = null)
	{
        // With a null name the whole body is skipped, and nothing is recorded or registered.
        if (type != null)
        {
            // The duplicate check looks at the name alone, not at the pair of name and L. After
            // Bind(L1, "Camera"), a call to Bind(L2, "Camera") returns here, and L2 gets no
            // CameraWrap registration.
            if (wrapList.Contains(type))
            {
                return;
            }
            else
            {
                // The name is recorded before Register runs. If that Register call throws, the
                // name still counts as bound, and later calls with it return early instead of
                // retrying.
                wrapList.Add(type);

                // Builds the case key, so "Camera" becomes "CameraWrap". The wrapList entry keeps
                // the name without the suffix, because it was added on the line above.
                type += "Wrap";

                // The match is exact and case-sensitive on the whole key. There is no default
                // branch, so an unknown key leaves the switch with nothing registered. Each case
                // calls only its own wrap, so related names need separate Bind calls.
                switch (type)
                {
                    // "AnimationBlendMode", "AnimationClip", "AnimationState" and "Animation" are
                    // four distinct keys. Because the whole string must match, binding "Animation"
                    // registers only AnimationWrap and none of the longer names that start with
                    // it.
                    case "AnimationBlendModeWrap": AnimationBlendModeWrap.Register(L); break;
                    case "AnimationClipWrap": AnimationClipWrap.Register(L); break;
                    case "AnimationStateWrap": AnimationStateWrap.Register(L); break;
                    case "AnimationWrap": AnimationWrap.Register(L); break;
                    case "AnimatorWrap": AnimatorWrap.Register(L); break;
                    case "AppConstWrap": AppConstWrap.Register(L); break;
                    case "ApplicationWrap": ApplicationWrap.Register(L); break;
                    case "AssetBundleWrap": AssetBundleWrap.Register(L); break;
                    case "AsyncOperationWrap": AsyncOperationWrap.Register(L); break;
                    case "AudioClipWrap": AudioClipWrap.Register(L); break;
                    case "AudioSourceWrap": AudioSourceWrap.Register(L); break;
                    case "BaseFingerWrap": BaseFingerWrap.Register(L); break;
                    // Names with underscores are matched exactly as written, so the caller must
                    // pass "Base_Net_AppNet". A name spelled with dots, such as "Base.Net.AppNet",
                    // becomes "Base.Net.AppNetWrap" and matches no case.
                    case "Base_Net_AppNetWrap": Base_Net_AppNetWrap.Register(L); break;
                    case "Base_Public_FilterWordManagerWrap": Base_Public_FilterWordManagerWrap.Register(L); break;
                    case "Base_Public_LangWrap": Base_Public_LangWrap.Register(L); break;
                    case "Base_Utils_NoNameUtilWrap": Base_Utils_NoNameUtilWrap.Register(L); break;
                    case "Base_Utils_StringUtilWrap": Base_Utils_StringUtilWrap.Register(L); break;
                    case "BehaviourWrap": BehaviourWrap.Register(L); break;
                    case "BlendWeightsWrap": BlendWeightsWrap.Register(L); break;
                    case "BoxColliderWrap": BoxColliderWrap.Register(L); break;
                    case "CameraClearFlagsWrap": CameraClearFlagsWrap.Register(L); break;
                    case "CameraWrap": CameraWrap.Register(L); break;
                    case "CharacterControllerWrap": CharacterControllerWrap.Register(L); break;
                    case "ColliderWrap": ColliderWrap.Register(L); break;
                    case "ColorWrap": ColorWrap.Register(L); break;
                    case "ComponentWrap": ComponentWrap.Register(L); break;
                    case "Core_Utils_PathFindingUtilsWrap": Core_Utils_PathFindingUtilsWrap.Register(L); break;
                    case "Core_Utils_PhoneUtilWrap": Core_Utils_PhoneUtilWrap.Register(L); break;
                    case "DebuggerWrap": DebuggerWrap.Register(L); break;
                    case "DelegateWrap": DelegateWrap.Register(L); break;
                    case "DG_Tweening_DOTweenWrap": DG_Tweening_DOTweenWrap.Register(L); break;
                    case "DG_Tweening_TweenExtensionsWrap": DG_Tweening_TweenExtensionsWrap.Register(L); break;
                    case "EasyTouchWrap": EasyTouchWrap.Register(L); break;
                    case "EnumWrap": EnumWrap.Register(L); break;
                    case "ETCAxisWrap": ETCAxisWrap.Register(L); break;
                    case "ETCBaseWrap": ETCBaseWrap.Register(L); break;
                    // ETCBase and ETCBase_RectAnchor are separate entries, as are the three
                    // ETCJoystick keys below. Bind(L, "ETCJoystick") does not register
                    // ETCJoystick_JoystickAreaWrap or ETCJoystick_JoystickTypeWrap.
                    case "ETCBase_RectAnchorWrap": ETCBase_RectAnchorWrap.Register(L); break;
                    case "ETCJoystickWrap": ETCJoystickWrap.Register(L); break;
                    case "ETCJoystick_JoystickAreaWrap": ETCJoystick_JoystickAreaWrap.Register(L); break;
                    case "ETCJoystick_JoystickTypeWrap": ETCJoystick_JoystickTypeWrap.Register(L); break;
                    case "FileUtilsWrap": FileUtilsWrap.Register(L); break;
                    case "FontWrap": FontWrap.Register(L); break;
                    case "GameObjectWrap": GameObjectWrap.Register(L); break;
                    case "Game_DataManager_SerializerUtilsWrap": Game_DataManager_SerializerUtilsWrap.Register(L); break;
                    case "Game_Manager_SmoothFollowManagerWrap": Game_Manager_SmoothFollowManagerWrap.Register(L); break;
                    case "Game_Manager_SoundFxManagerWrap": Game_Manager_SoundFxManagerWrap.Register(L); break;
                    case "GestureWrap": GestureWrap.Register(L); break;
                    case "GlobalWrap": GlobalWrap.Register(L); break;
                    case "IEnumeratorWrap": IEnumeratorWrap.Register(L); break;
                    case "InputWrap": InputWrap.Register(L); break;
                    case "KeyCodeWrap": KeyCodeWrap.Register(L); break;
                    case "LaunchWrap": LaunchWrap.Register(L); break;
                    case "LightmapDataWrap": LightmapDataWrap.Register(L); break;
                    case "LightmapSettingsWrap": LightmapSettingsWrap.Register(L); break;
                    case "LightTypeWrap": LightTypeWrap.Register(L); break;
                    case "LightWrap": LightWrap.Register(L); break;
                    case "MarshalByRefObjectWrap": MarshalByRefObjectWrap.Register(L); break;
                    case "MaterialWrap": MaterialWrap.Register(L); break;
                    case "MathfWrap": MathfWrap.Register(L); break;
                    case "MeshColliderWrap": MeshColliderWrap.Register(L); break;
                    case "MeshRendererWrap": MeshRendererWrap.Register(L); break;
                    case "MonoBehaviourWrap": MonoBehaviourWrap.Register(L); break;
                    // ObjectWrap and the later System_ObjectWrap answer to different names,
                    // "Object" and "System_Object". Each is recorded in wrapList on its own and
                    // needs its own call.
                    case "ObjectWrap": ObjectWrap.Register(L); break;
                    case "ParticleAnimatorWrap": ParticleAnimatorWrap.Register(L); break;
                    case "ParticleEmitterWrap": ParticleEmitterWrap.Register(L); break;
                    case "ParticleRendererWrap": ParticleRendererWrap.Register(L); break;
                    case "ParticleSystemWrap": ParticleSystemWrap.Register(L); break;
                    case "PhysicsWrap": PhysicsWrap.Register(L); break;
                    case "PlayerPrefsWrap": PlayerPrefsWrap.Register(L); break;
                    case "PlayModeWrap": PlayModeWrap.Register(L); break;
                    case "PointerDownEventWrap": PointerDownEventWrap.Register(L); break;
                    case "PointerEnterEventWrap": PointerEnterEventWrap.Register(L); break;
                    case "PointerExitEventWrap": PointerExitEventWrap.Register(L); break;
                    case "PrimitiveTypeWrap": PrimitiveTypeWrap.Register(L); break;
                    case "ProfilerWrap": ProfilerWrap.Register(L); break;
                    case "QualitySettingsWrap": QualitySettingsWrap.Register(L); break;
                    case "QueueModeWrap": QueueModeWrap.Register(L); break;
                    case "RaycastHitWrap": RaycastHitWrap.Register(L); break;
                    case "RayWrap": RayWrap.Register(L); break;
                    // RectTransformUtility, RectTransform and Rect, like Ray and RaycastHit just
                    // above, share a leading name but are separate keys. "Rect" reaches only
                    // RectWrap.
                    case "RectTransformUtilityWrap": RectTransformUtilityWrap.Register(L); break;
                    case "RectTransformWrap": RectTransformWrap.Register(L); break;
                    case "RectWrap": RectWrap.Register(L); break;
                    case "RendererWrap": RendererWrap.Register(L); break;
                    case "RenderSettingsWrap": RenderSettingsWrap.Register(L); break;
                    case "RenderTextureWrap": RenderTextureWrap.Register(L); break;
                    case "ScreenWrap": ScreenWrap.Register(L); break;
                    case "SdkLogTypeWrap": SdkLogTypeWrap.Register(L); break;
                    case "SDKProxyWrap": SDKProxyWrap.Register(L); break;
                    case "SkinnedMeshRendererWrap": SkinnedMeshRendererWrap.Register(L); break;
                    case "SleepTimeoutWrap": SleepTimeoutWrap.Register(L); break;
                    case "SpaceWrap": SpaceWrap.Register(L); break;
                    case "SphereColliderWrap": SphereColliderWrap.Register(L); break;
                    case "SpriteWrap": SpriteWrap.Register(L); break;
                    // This is the only key that starts with a lowercase letter. Bind(L, "string")
                    // matches it, while "String" builds "StringWrap", which has no case.
                    case "stringWrap": stringWrap.Register(L); break;
                    case "System_IO_BinaryReaderWrap": System_IO_BinaryReaderWrap.Register(L); break;
                    case "System_IO_BinaryWriterWrap": System_IO_BinaryWriterWrap.Register(L); break;
                    case "System_IO_MemoryStreamWrap": System_IO_MemoryStreamWrap.Register(L); break;
                    case "System_IO_StreamWrap": System_IO_StreamWrap.Register(L); break;
                    case "System_ObjectWrap": System_ObjectWrap.Register(L); break;
                    case "Texture2DWrap": Texture2DWrap.Register(L); break;
                    case "TextureWrap": TextureWrap.Register(L); break;
                    // "TimeUtils" and "Time" are separate keys, as are "Texture2D" and "Texture"
                    // above. Binding the shorter name never registers the longer one.
                    case "TimeUtilsWrap": TimeUtilsWrap.Register(L); break;
                    case "TimeWrap": TimeWrap.Register(L); break;
                    case "TouchPhaseWrap": TouchPhaseWrap.Register(L); break;
                    case "TrackedReferenceWrap": TrackedReferenceWrap.Register(L); break;
                    case "TransformWrap": TransformWrap.Register(L); break;
                    case "TweenColorWrap": TweenColorWrap.Register(L); break;
                    case "TweenPositionWrap": TweenPositionWrap.Register(L); break;
                    case "TweenScaleWrap": TweenScaleWrap.Register(L); break;
                    case "TypeWrap": TypeWrap.Register(L); break;
                    case "UnityEngine_EventSystems_EventSystemWrap": UnityEngine_EventSystems_EventSystemWrap.Register(L); break;
                    case "UnityEngine_EventSystems_UIBehaviourWrap": UnityEngine_EventSystems_UIBehaviourWrap.Register(L); break;
                    case "UnityEngine_Events_UnityEventBaseWrap": UnityEngine_Events_UnityEventBaseWrap.Register(L); break;
                    case "UnityEngine_Events_UnityEventWrap": UnityEngine_Events_UnityEventWrap.Register(L); break;
                    case "UnityEngine_UI_BaseMeshEffectWrap": UnityEngine_UI_BaseMeshEffectWrap.Register(L); break;
                    case "UnityEngine_UI_ButtonWrap": UnityEngine_UI_ButtonWrap.Register(L); break;
                    // Binding "UnityEngine_UI_Button" registers only UnityEngine_UI_ButtonWrap.
                    // This key needs the full name "UnityEngine_UI_Button_ButtonClickedEvent", and
                    // the same holds for the Image, InputField and Toggle keys with extra parts
                    // below.
                    case "UnityEngine_UI_Button_ButtonClickedEventWrap": UnityEngine_UI_Button_ButtonClickedEventWrap.Register(L); break;
                    case "UnityEngine_UI_CanvasScalerWrap": UnityEngine_UI_CanvasScalerWrap.Register(L); break;
                    case "UnityEngine_UI_Extensions_HorizontalScrollSnapWrap": UnityEngine_UI_Extensions_HorizontalScrollSnapWrap.Register(L); break;
                    case "UnityEngine_UI_GraphicWrap": UnityEngine_UI_GraphicWrap.Register(L); break;
                    case "UnityEngine_UI_GridLayoutGroupWrap": UnityEngine_UI_GridLayoutGroupWrap.Register(L); break;
                    case "UnityEngine_UI_HorizontalLayoutGroupWrap": UnityEngine_UI_HorizontalLayoutGroupWrap.Register(L); break;
                    case "UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap": UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap.Register(L); break;
                    case "UnityEngine_UI_ImageWrap": UnityEngine_UI_ImageWrap.Register(L); break;
                    case "UnityEngine_UI_Image_FillMethodWrap": UnityEngine_UI_Image_FillMethodWrap.Register(L); break;
                    case "UnityEngine_UI_Image_TypeWrap": UnityEngine_UI_Image_TypeWrap.Register(L); break;
                    case "UnityEngine_UI_InputFieldWrap": UnityEngine_UI_InputFieldWrap.Register(L); break;
                    case "UnityEngine_UI_InputField_OnChangeEventWrap": UnityEngine_UI_InputField_OnChangeEventWrap.Register(L); break;
                    case "UnityEngine_UI_LayoutElementWrap": UnityEngine_UI_LayoutElementWrap.Register(L); break;
                    case "UnityEngine_UI_MaskableGraphicWrap": UnityEngine_UI_MaskableGraphicWrap.Register(L); break;
                    case "UnityEngine_UI_MaskWrap": UnityEngine_UI_MaskWrap.Register(L); break;
                    case "UnityEngine_UI_OutlineWrap": UnityEngine_UI_OutlineWrap.Register(L); break;
                    case "UnityEngine_UI_RawImageWrap": UnityEngine_UI_RawImageWrap.Register(L); break;
                    case "UnityEngine_UI_ScrollbarWrap": UnityEngine_UI_ScrollbarWrap.Register(L); break;
                    case "UnityEngine_UI_ScrollRectWrap": UnityEngine_UI_ScrollRectWrap.Register(L); break;
                    case "UnityEngine_UI_SelectableWrap": UnityEngine_UI_SelectableWrap.Register(L); break;
                    case "UnityEngine_UI_ShadowWrap": UnityEngine_UI_ShadowWrap.Register(L); break;
                    case "UnityEngine_UI_TextWrap": UnityEngine_UI_TextWrap.Register(L); break;
                    case "UnityEngine_UI_ToggleWrap": UnityEngine_UI_ToggleWrap.Register(L); break;
                    case "UnityEngine_UI_Toggle_ToggleEventWrap": UnityEngine_UI_Toggle_ToggleEventWrap.Register(L); break;
                    case "UnityEngine_UI_VerticalLayoutGroupWrap": UnityEngine_UI_VerticalLayoutGroupWrap.Register(L); break;
                    // These UnityEvent keys differ only in the part after the underscore, and each
                    // suffix is its own case. There is no key for "UnityEvent" alone; the
                    // "UnityEngine_Events_UnityEvent" key above is a different name.
                    case "UnityEvent_boolWrap": UnityEvent_boolWrap.Register(L); break;
                    case "UnityEvent_intWrap": UnityEvent_intWrap.Register(L); break;
                    case "UnityEvent_stringWrap": UnityEvent_stringWrap.Register(L); break;
                    case "UnityEvent_Vector2Wrap": UnityEvent_Vector2Wrap.Register(L); break;
                    case "UnityEvent_Vector3Wrap": UnityEvent_Vector3Wrap.Register(L); break;
                    case "UtilWrap": UtilWrap.Register(L); break;
                    case "Vector3Wrap": Vector3Wrap.Register(L); break;
                    case "WWWWrap": WWWWrap.Register(L); break;
                    case "XG_Game_Base_CollisionRangeWrap": XG_Game_Base_CollisionRangeWrap.Register(L); break;
                    case "XG_Game_Base_ICircleRangeWrap": XG_Game_Base_ICircleRangeWrap.Register(L); break;
                    case "XG_Game_Control_MainPlayerInputWrap": XG_Game_Control_MainPlayerInputWrap.Register(L); break;
                    case "XG_Game_Map_FoodMgrWrap": XG_Game_Map_FoodMgrWrap.Register(L); break;
                    case "XG_Game_Map_FoodWrap": XG_Game_Map_FoodWrap.Register(L); break;
                    case "XG_Game_Map_GrassMgrWrap": XG_Game_Map_GrassMgrWrap.Register(L); break;
                    case "XG_Game_Map_GrassWrap": XG_Game_Map_GrassWrap.Register(L); break;
                    case "XG_Game_Map_MapUtilsWrap": XG_Game_Map_MapUtilsWrap.Register(L); break;
                    case "XG_Game_PreloadResesWrap": XG_Game_PreloadResesWrap.Register(L); break;
                    case "XG_Game_PreloadResTypeWrap": XG_Game_PreloadResTypeWrap.Register(L); break;
                    // BubbleController and BubbleObjectPool share the XG_Game_Prop_ start but are
                    // bound one at a time.
                    case "XG_Game_Prop_BubbleControllerWrap": XG_Game_Prop_BubbleControllerWrap.Register(L); break;
                    case "XG_Game_Prop_BubbleObjectPoolWrap": XG_Game_Prop_BubbleObjectPoolWrap.Register(L); break;
                    case "XG_Game_Role_CCMotionWrap": XG_Game_Role_CCMotionWrap.Register(L); break;
                    case "XG_Game_Role_FollowMoveWrap": XG_Game_Role_FollowMoveWrap.Register(L); break;
                    case "XG_Game_Role_Player_PlayerCollisionDetectionWrap": XG_Game_Role_Player_PlayerCollisionDetectionWrap.Register(L); break;
                    case "XG_Game_Role_Player_PlayerMotionWrap": XG_Game_Role_Player_PlayerMotionWrap.Register(L); break;
                    case "XG_Game_Role_Player_PlayerObjectPoolWrap": XG_Game_Role_Player_PlayerObjectPoolWrap.Register(L); break;
                    // The caller-side name for this key is "XG_Game_Role_Player_Player", with
                    // Player appearing twice. Dropping either part misses the case.
                    case "XG_Game_Role_Player_PlayerWrap": XG_Game_Role_Player_PlayerWrap.Register(L); break;
                    case "XG_Game_Utils_ProtoUtilsWrap": XG_Game_Utils_ProtoUtilsWrap.Register(L); break;
                    // Zero_Game_AI_AIUtil and its ReadUtil and WriteUtil keys are three separate
                    // cases. The same three-key pattern appears again for
                    // Zero_Game_Skill_SkillUtil further down.
                    case "Zero_Game_AI_AIUtilWrap": Zero_Game_AI_AIUtilWrap.Register(L); break;
                    case "Zero_Game_AI_AIUtil_ReadUtilWrap": Zero_Game_AI_AIUtil_ReadUtilWrap.Register(L); break;
                    case "Zero_Game_AI_AIUtil_WriteUtilWrap": Zero_Game_AI_AIUtil_WriteUtilWrap.Register(L); break;
                    case "Zero_Game_BallRole_Ball_BallWrap": Zero_Game_BallRole_Ball_BallWrap.Register(L); break;
                    case "Zero_Game_BaseRenderWrap": Zero_Game_BaseRenderWrap.Register(L); break;
                    // The Zero_Game_Consts_ keys mostly use upper case, such as CAMERA_TYPE, while
                    // a few, such as Mount_Type and HitInfo, mix cases. Because matching is
                    // case-sensitive, "Zero_Game_Consts_Camera_Type" finds nothing.
                    case "Zero_Game_Consts_CAMERA_TYPEWrap": Zero_Game_Consts_CAMERA_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_CANCLE_ACTION_TYPEWrap": Zero_Game_Consts_CANCLE_ACTION_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_CANCLE_TYPEWrap": Zero_Game_Consts_CANCLE_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_CAN_RELEASE_TYPEWrap": Zero_Game_Consts_CAN_RELEASE_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_DAMAGE_SPECIAL_TYPEWrap": Zero_Game_Consts_DAMAGE_SPECIAL_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_DAMAGE_TARGET_TYPEWrap": Zero_Game_Consts_DAMAGE_TARGET_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_DAMAGE_TRIGER_TYPEWrap": Zero_Game_Consts_DAMAGE_TRIGER_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_DAMAGE_TYPEWrap": Zero_Game_Consts_DAMAGE_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_DO_TYPEWrap": Zero_Game_Consts_DO_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_EFFECTZ_POS_TYPEWrap": Zero_Game_Consts_EFFECTZ_POS_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_EVT_TYPEWrap": Zero_Game_Consts_EVT_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_FX_MOVE_TYPEWrap": Zero_Game_Consts_FX_MOVE_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_GameDefineWrap": Zero_Game_Consts_GameDefineWrap.Register(L); break;
                    case "Zero_Game_Consts_HITBACK_TYPEWrap": Zero_Game_Consts_HITBACK_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_HitInfoWrap": Zero_Game_Consts_HitInfoWrap.Register(L); break;
                    case "Zero_Game_Consts_HR_TYPEWrap": Zero_Game_Consts_HR_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_LayerTypeWrap": Zero_Game_Consts_LayerTypeWrap.Register(L); break;
                    case "Zero_Game_Consts_LOCK_TYPEWrap": Zero_Game_Consts_LOCK_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_MAP_EVENTWrap": Zero_Game_Consts_MAP_EVENTWrap.Register(L); break;
                    case "Zero_Game_Consts_Mount_TypeWrap": Zero_Game_Consts_Mount_TypeWrap.Register(L); break;
                    case "Zero_Game_Consts_PROGRESS_STATEWrap": Zero_Game_Consts_PROGRESS_STATEWrap.Register(L); break;
                    case "Zero_Game_Consts_SELTARGET_TYPEWrap": Zero_Game_Consts_SELTARGET_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_SHAKE_TYPEWrap": Zero_Game_Consts_SHAKE_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_SkillDamageDataWrap": Zero_Game_Consts_SkillDamageDataWrap.Register(L); break;
                    case "Zero_Game_Consts_SKILL_ATT_TYPEWrap": Zero_Game_Consts_SKILL_ATT_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_SKILL_DAMAGE_TYPEWrap": Zero_Game_Consts_SKILL_DAMAGE_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_SKILL_EDIT_TYPEWrap": Zero_Game_Consts_SKILL_EDIT_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_SKILL_POS_TYPEWrap": Zero_Game_Consts_SKILL_POS_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_SKILL_SPECIAL_STATEWrap": Zero_Game_Consts_SKILL_SPECIAL_STATEWrap.Register(L); break;
                    case "Zero_Game_Consts_SKILL_TYPEWrap": Zero_Game_Consts_SKILL_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_SPEED_TYPEWrap": Zero_Game_Consts_SPEED_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_SUMMON_POS_TYPEWrap": Zero_Game_Consts_SUMMON_POS_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_TARGETSEL_POS_TYPEWrap": Zero_Game_Consts_TARGETSEL_POS_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_WARNING_POS_TYPEWrap": Zero_Game_Consts_WARNING_POS_TYPEWrap.Register(L); break;
                    case "Zero_Game_Consts_WARNING_TYPEWrap": Zero_Game_Consts_WARNING_TYPEWrap.Register(L); break;
                    case "Zero_Game_Effect_EffectItemWrap": Zero_Game_Effect_EffectItemWrap.Register(L); break;
                    case "Zero_Game_ManualCtrlWrap": Zero_Game_ManualCtrlWrap.Register(L); break;
                    case "Zero_Game_Map_MapDataWrap": Zero_Game_Map_MapDataWrap.Register(L); break;
                    case "Zero_Game_Map_MapItemWrap": Zero_Game_Map_MapItemWrap.Register(L); break;
                    case "Zero_Game_RenderDataWrap": Zero_Game_RenderDataWrap.Register(L); break;
                    case "Zero_Game_RenderShelterWrap": Zero_Game_RenderShelterWrap.Register(L); break;
                    case "Zero_Game_RenderTypeWrap": Zero_Game_RenderTypeWrap.Register(L); break;
                    // The Zero_Game_Role_ keys, from ACType to TriggerRender, each register one
                    // wrap. Binding a Role controller name does not bring in its matching Render
                    // name.
                    case "Zero_Game_Role_ACTypeWrap": Zero_Game_Role_ACTypeWrap.Register(L); break;
                    case "Zero_Game_Role_AnimCtrlWrap": Zero_Game_Role_AnimCtrlWrap.Register(L); break;
                    case "Zero_Game_Role_LogicCtrlWrap": Zero_Game_Role_LogicCtrlWrap.Register(L); break;
                    case "Zero_Game_Role_ModelCtrlWrap": Zero_Game_Role_ModelCtrlWrap.Register(L); break;
                    case "Zero_Game_Role_ModelRenderWrap": Zero_Game_Role_ModelRenderWrap.Register(L); break;
                    case "Zero_Game_Role_MOVE_TYPEWrap": Zero_Game_Role_MOVE_TYPEWrap.Register(L); break;
                    case "Zero_Game_Role_RoleAnimStateWrap": Zero_Game_Role_RoleAnimStateWrap.Register(L); break;
                    case "Zero_Game_Role_RoleRenderWrap": Zero_Game_Role_RoleRenderWrap.Register(L); break;
                    case "Zero_Game_Role_TriggerCtrlWrap": Zero_Game_Role_TriggerCtrlWrap.Register(L); break;
                    case "Zero_Game_Role_TriggerRenderWrap": Zero_Game_Role_TriggerRenderWrap.Register(L); break;
                    case "Zero_Game_Skill_SkillUtilWrap": Zero_Game_Skill_SkillUtilWrap.Register(L); break;
                    case "Zero_Game_Skill_SkillUtil_ReadUtilWrap": Zero_Game_Skill_SkillUtil_ReadUtilWrap.Register(L); break;
                    case "Zero_Game_Skill_SkillUtil_WriteUtilWrap": Zero_Game_Skill_SkillUtil_WriteUtilWrap.Register(L); break;
                    case "Zero_Socket_HttpRequestWrap": Zero_Socket_HttpRequestWrap.Register(L); break;
                    case "Zero_UI_Event_UEventListenerWrap": Zero_UI_Event_UEventListenerWrap.Register(L); break;
                    case "Zero_UI_GuideMaskWrap": Zero_UI_GuideMaskWrap.Register(L); break;
                    case "Zero_UI_UButtonScaleWrap": Zero_UI_UButtonScaleWrap.Register(L); break;
                    case "Zero_UI_UButtonSpriteWrap": Zero_UI_UButtonSpriteWrap.Register(L); break;
                    case "Zero_UI_UButtonWrap": Zero_UI_UButtonWrap.Register(L); break;
                    case "Zero_UI_UGUIToolsWrap": Zero_UI_UGUIToolsWrap.Register(L); break;
                    case "Zero_UI_UIImageAnimationWrap": Zero_UI_UIImageAnimationWrap.Register(L); break;
                    case "Zero_UI_UIResLoadMgrWrap": Zero_UI_UIResLoadMgrWrap.Register(L); break;
                    case "Zero_UI_UMultiImageBehaviorWrap": Zero_UI_UMultiImageBehaviorWrap.Register(L); break;
                    case "Zero_UI_UMultiImageTextWrap": Zero_UI_UMultiImageTextWrap.Register(L); break;
                    case "Zero_UI_USpinModelWrap": Zero_UI_USpinModelWrap.Register(L); break;
                    case "Zero_UI_USpriteMgrWrap": Zero_UI_USpriteMgrWrap.Register(L); break;
                    case "Zero_UI_UTextureCameraWrap": Zero_UI_UTextureCameraWrap.Register(L); break;
                    case "Zero_UI_UTextureMgrWrap": Zero_UI_UTextureMgrWrap.Register(L); break;
                    case "Zero_Utils_CacheFileWrap": Zero_Utils_CacheFileWrap.Register(L); break;
                    case "Zero_Utils_LuaMD5Wrap": Zero_Utils_LuaMD5Wrap.Register(L); break;
                    // These keys repeat Zero at the start. The caller passes, for example,
                    // "Zero_ZeroEngine_Base_ResManager" to reach this group.
                    case "Zero_ZeroEngine_Base_LoadPriorityWrap": Zero_ZeroEngine_Base_LoadPriorityWrap.Register(L); break;
                    case "Zero_ZeroEngine_Base_LoadResultWrap": Zero_ZeroEngine_Base_LoadResultWrap.Register(L); break;
                    case "Zero_ZeroEngine_Base_ResItemWrap": Zero_ZeroEngine_Base_ResItemWrap.Register(L); break;
                    case "Zero_ZeroEngine_Base_ResManagerWrap": Zero_ZeroEngine_Base_ResManagerWrap.Register(L); break;
                    case "Zero_ZeroEngine_Game_AStarPathManagerWrap": Zero_ZeroEngine_Game_AStarPathManagerWrap.Register(L); break;
                    case "Zero_ZeroEngine_Lua_DOTweenLuaWrap": Zero_ZeroEngine_Lua_DOTweenLuaWrap.Register(L); break;
                    case "Zero_ZeroEngine_Lua_LuaUInt64Wrap": Zero_ZeroEngine_Lua_LuaUInt64Wrap.Register(L); break;
                    case "Zero_ZeroEngine_Lua_ToolForLuaWrap": Zero_ZeroEngine_Lua_ToolForLuaWrap.Register(L); break;
                    // This is the last case. A new wrap needs a case whose key is its name plus
                    // Wrap, and through wrapList it will register at most once per process.
                    case "Zero_ZeroEngine_Lua_TweenLuaWrap": Zero_ZeroEngine_Lua_TweenLuaWrap.Register(L); break;
                }
                // This line is reached whether a case matched or not. It ends Bind the same way
                // that running off the end of the method would.
                return;
            }
        }

    }

}
