/*
 * Runs a two-page settings screen. Start hooks every cycling label button and every toggle to a
 * handler, then copies the current values from the static GameSettings into local enum fields,
 * labels, toggle states and joystick preview objects. A label press moves its enum to the next
 * value and wraps around; a toggle maps its on/off state to a two-value enum. Both write the
 * result straight back to GameSettings through a cast on the underlying integer, so each local
 * enum must keep the same numeric order as its GameSettings counterpart. Labels are rebuilt from
 * the cached fields when GameSettings raises its language event. On the joystick page, DOTween
 * slides the preview objects left or right, and two coroutines animate the analog types, each
 * ended by its own stop flag.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class SettingsManager : MonoBehaviour
{

    /// <summary>
    /// Every panel in this array is switched on in Start, so all pages exist while the scroll snap
    /// lays them out.
    /// </summary>
    [SerializeField] GameObject[] painelsSettingsGO;

    [Header("Painel Options GameSettings Objects")]
    public ManipulateGameSettingsTypes ManipulateGameSettingsType;
    /// <summary>
    /// graphicsText, gamePerformanceQualityText and languageText each need a Button on the same
    /// object, because Start fetches it with GetComponent to attach the cycling handler.
    /// </summary>
    [SerializeField] TextMeshProUGUI graphicsText;
    [SerializeField] TextMeshProUGUI gamePerformanceQualityText;
    /// <summary>
    /// The enum fields below are cached copies of the GameSettings values. SetInfosFromGameSettings
    /// fills them, and each handler updates its field before writing the value back.
    /// </summary>
    public GraphicTypes GraphicType;
    public GamePerformanceTypes GamePerformanceType;
    [SerializeField] TextMeshProUGUI bloomEffectText;
    [SerializeField] Toggle bloomEffectToggle;
    public BloomEffectTypes BloomEffectType;
    [SerializeField] TextMeshProUGUI showFpsText;
    [SerializeField] Toggle showFpsToggle;
    public ShowFPSTypes ShowFPSType;
    [SerializeField] TextMeshProUGUI languageText;
    public LanguageTypes LanguageType;
    [SerializeField] TextMeshProUGUI enableSoundText;
    [SerializeField] Toggle enableSoundToggle;
    public EnableSoundTypes EnableSoundType;
    [SerializeField] TextMeshProUGUI ultraShadersText;
    [SerializeField] Toggle ultraShadersToggle;
    public UltraShadersTypes UltraShadersType;
    [SerializeField] TextMeshProUGUI shadowsText;
    [SerializeField] Toggle shadowsToggle;
    public ShadowsTypes ShadowsType;
    [SerializeField] Toggle shockWaveToggle;
    public ShockwaveEffectTypes ShockwaveEffectType;

    /// <summary>
    /// Raises ScreenChange_Action with the page number that OnScreenChangeAction uses to recolour
    /// the two page titles.
    /// </summary>
    [SerializeField] HorizontalScrollSnap horizontalScrollSnap;
    [SerializeField] TextMeshProUGUI gameSettingsText;
    [SerializeField] TextMeshProUGUI joytickSettingsText;
    [SerializeField] Button gameSettingsTextButton;
    [SerializeField] Button joytickSettingsTextButton;

    /// <summary>
    /// Needs at least two entries: index 0 goes to the title of the current page and index 1 to the
    /// other title.
    /// </summary>
    [SerializeField] Color[] textTitleColors;

    [Space]
    [Header("Painel Joystick GameSettings Objects")]
    [SerializeField] TextMeshProUGUI joystickText;
    [SerializeField] TextMeshProUGUI joystickHandText;
    public JoystickTypes JoystickType;
    public JoystickHandTypes JoystickHandType;
    /// <summary>
    /// Indices in use: 0 and 1 are shown one at a time and slide by hand side; 2 is moved by both
    /// animations; 3 slides opposite to 0 and 1; 4 is rotated; 5 is spun by the second animation
    /// and becomes the parent of 2. The array therefore needs at least six entries.
    /// </summary>
    [SerializeField] GameObject[] joystickObjects;
    /// <summary>
    /// Each flag ends the loop of its analog animation coroutine. The other coroutine sets it to
    /// true, and OnRotateComplete sets the second one.
    /// </summary>
    bool stopAnalogAnim1;
    bool stopAnalogAnim2;

    /// <summary>
    /// The order matters: listeners are attached before SetInfosFromGameSettings, so setting the
    /// toggles during loading already reaches the handlers.
    /// </summary>
    private void Start()
    {
        // The event is accessed through the type name, so it is static and outlives this
        // component; OnDestroy removes the subscription.
        GameSettings.ChangeLanguage_Action += OnChangeLanguage;

        horizontalScrollSnap.ScreenChange_Action += OnScreenChangeAction;

        // A panel left inactive in the scene is switched on here before any of its controls are
        // touched.
        foreach (GameObject Obj in painelsSettingsGO)
        {
            Obj.SetActive(true);
        }

        graphicsText.GetComponent<Button>().onClick.AddListener(() => OnManipulateGameSettings(ManipulateGameSettingsTypes.GRAPHICS));
        gamePerformanceQualityText.GetComponent<Button>().onClick.AddListener(() => OnManipulateGameSettings(ManipulateGameSettingsTypes.GAME_PERFORMANCE_QUALITY));
        // The toggle handlers ignore the bool they receive. OnManipulateGameSettings reads the
        // toggle's isOn property instead, which already holds the new value when the callback
        // runs.
        bloomEffectToggle.onValueChanged.AddListener(bloomEffectToggleClicked);
        showFpsToggle.onValueChanged.AddListener(ShowFPSToggleClicked);
        languageText.GetComponent<Button>().onClick.AddListener(() => OnManipulateGameSettings(ManipulateGameSettingsTypes.LANGUAGE_SETTINGS));
        enableSoundToggle.onValueChanged.AddListener(EnableSoundToggleClicked);
        ultraShadersToggle.onValueChanged.AddListener(UltraShadersToggleClicked);
        shadowsToggle.onValueChanged.AddListener(ShadowsToggleClicked);
        shockWaveToggle.onValueChanged.AddListener(ShockWaveToggleClicked);

        joystickText.GetComponent<Button>().onClick.AddListener(() => OnClickJoystickButton());
        joystickHandText.GetComponent<Button>().onClick.AddListener(() => OnClickJoystickHandButton());

        // Runs last, after the listeners are attached, so the screen starts out showing what
        // GameSettings holds.
        SetInfosFromGameSettings();
    }

    /// <summary>
    /// Screen 1 gives the game settings title colour 0 and the joystick title colour 1; screen 2
    /// swaps them. Any other page number leaves both colours unchanged.
    /// </summary>
    private void OnScreenChangeAction(int currentScreen)
    {
        switch (currentScreen)
        {
            case 1:
                gameSettingsText.color = textTitleColors[0];
                joytickSettingsText.color = textTitleColors[1];
                break;
            case 2:
                gameSettingsText.color = textTitleColors[1];
                joytickSettingsText.color = textTitleColors[0];
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Removes both subscriptions so that neither the static event nor the scroll snap keeps
    /// calling into a destroyed component.
    /// </summary>
    private void OnDestroy()
    {
        GameSettings.ChangeLanguage_Action -= OnChangeLanguage;

        horizontalScrollSnap.ScreenChange_Action -= OnScreenChangeAction;
    }

    /// <summary>
    /// Rebuilds only the label texts from the cached enum fields, using the current Languages
    /// strings. Toggles and joystick positions are left as they are. Any value outside the listed
    /// cases keeps its previous text.
    /// </summary>
    private void OnChangeLanguage()
    {
        switch (GraphicType)
        {
            case GraphicTypes.LOW:
                graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.LowText_Return();
                break;
            case GraphicTypes.MEDIUM:
                graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.MediumText_Return();
                break;
            case GraphicTypes.HIGH:
                graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.HighText_Return();
                break;
            case GraphicTypes.ULTRA:
                graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.UltraText_Return();
                break;
            default:
                break;
        }
        switch (GamePerformanceType)
        {
            case GamePerformanceTypes.LOW:
                gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.LowText_Return();
                break;
            case GamePerformanceTypes.MEDIUM:
                gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.MediumText_Return();
                break;
            case GamePerformanceTypes.HIGH:
                gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.HighText_Return();
                break;
            case GamePerformanceTypes.ULTRA:
                gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.UltraText_Return();
                break;
            default:
                break;
        }
        // The language label appends the enum member name itself, not a translated string, so it
        // reads the same in every language.
        languageText.text = Languages.LanguageSettingsText_Return() + LanguageType.ToString();
        switch (JoystickHandType)
        {
            case JoystickHandTypes.RIGHT_HANDED:
                joystickHandText.text = Languages.JoystickHandSettingsText_Return() + Languages.RightHandedJoystickSettingsText_Return();
                break;
            case JoystickHandTypes.LEFT_HANDED:
                joystickHandText.text = Languages.JoystickHandSettingsText_Return() + Languages.LeftHandedJoystickSettingsText_Return();
                break;
            default:
                break;
        }
        switch (JoystickType)
        {
            case JoystickTypes.ANALOG1:
                joystickText.text = Languages.JoystickSettingsText_Return() + Languages.JoystickAnalogType1SettingsText_Return();
                break;
            case JoystickTypes.ANALOG2:
                joystickText.text = Languages.JoystickSettingsText_Return() + Languages.JoystickAnalogType2SettingsText_Return();
                break;
            case JoystickTypes.ARROWS:
                joystickText.text = Languages.JoystickSettingsText_Return() + Languages.JoystickArrowsTypeSettingsText_Return();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Each GameSettings value is cast by its underlying integer into the matching local enum.
    /// Example: a stored graphics value of 2 becomes GraphicTypes.HIGH. After the casts, the
    /// labels, toggles and joystick preview are set from those fields.
    /// </summary>
    private void SetInfosFromGameSettings()
    {
        GraphicType = (GraphicTypes)GameSettings.GraphicsSettingsType;
        GamePerformanceType = (GamePerformanceTypes)GameSettings.GamePerformanceSettingsType;
        BloomEffectType = (BloomEffectTypes)GameSettings.BloomEffectSettingsType;
        ShowFPSType = (ShowFPSTypes)GameSettings.ShowFPSSettingsType;
        LanguageType = (LanguageTypes)GameSettings.LanguageSettingType;
        EnableSoundType = (EnableSoundTypes)GameSettings.EnableSoundSettingsType;
        UltraShadersType = (UltraShadersTypes)GameSettings.UltraShadersSettingsType;
        ShadowsType = (ShadowsTypes)GameSettings.ShadowsSettingsType;
        ShockwaveEffectType = (ShockwaveEffectTypes)GameSettings.ShockwaveEffectSettingsType;
        JoystickType = (JoystickTypes)GameSettings.MovementJoystickSettingsType;
        JoystickHandType = (JoystickHandTypes)GameSettings.JoystickHandSettingsType;

        // Each label is a localized prefix followed by the localized level. A value outside the
        // four cases leaves the label text unchanged.
        switch (GraphicType)
        {
            case GraphicTypes.LOW:
                graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.LowText_Return();
                break;
            case GraphicTypes.MEDIUM:
                graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.MediumText_Return();
                break;
            case GraphicTypes.HIGH:
                graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.HighText_Return();
                break;
            case GraphicTypes.ULTRA:
                graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.UltraText_Return();
                break;
            default:
                break;
        }
        switch (GamePerformanceType)
        {
            case GamePerformanceTypes.LOW:
                gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.LowText_Return();
                break;
            case GamePerformanceTypes.MEDIUM:
                gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.MediumText_Return();
                break;
            case GamePerformanceTypes.HIGH:
                gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.HighText_Return();
                break;
            case GamePerformanceTypes.ULTRA:
                gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.UltraText_Return();
                break;
            default:
                break;
        }
        //BloomEffect
        if (BloomEffectType == BloomEffectTypes.USE_BLOOM)
        {
            // Setting isOn raises onValueChanged only when the value actually changes. Because the
            // listeners are already attached, a loaded value that differs from the toggle's scene
            // state runs OnManipulateGameSettings, which reads the new isOn and writes that same
            // value back to GameSettings. The same holds for the other toggles below.
            bloomEffectToggle.isOn = true;
        }
        else
        {
            bloomEffectToggle.isOn = false;
        }
        //ShowFPS
        if (ShowFPSType == ShowFPSTypes.SHOW_FPS)
        {
            showFpsToggle.isOn = true;
        }
        else
        {
            showFpsToggle.isOn = false;
        }
        // Unlike the other labels, this one needs no switch, because the enum name is appended
        // directly.
        languageText.text = Languages.LanguageSettingsText_Return() + LanguageType.ToString();
        //EnableSound
        if (EnableSoundType == EnableSoundTypes.USE_SOUND)
        {
            enableSoundToggle.isOn = true;
        }
        else
        {
            enableSoundToggle.isOn = false;
        }
        //UltraShaders
        if (UltraShadersType == UltraShadersTypes.USE_ULTRA_SHADERS)
        {
            ultraShadersToggle.isOn = true;
        }
        else
        {
            ultraShadersToggle.isOn = false;
        }
        //Shadows
        if (ShadowsType == ShadowsTypes.USE_SHADOWS)
        {
            shadowsToggle.isOn = true;
        }
        else
        {
            shadowsToggle.isOn = false;
        }
        //ShockwaveEffect
        if (ShockwaveEffectType == ShockwaveEffectTypes.USE_SHOCKWAVE_EFFECT)
        {
            shockWaveToggle.isOn = true;
        }
        else
        {
            shockWaveToggle.isOn = false;
        }

        // The hand side mirrors the layout. Right-handed moves objects 0 and 1 to x = -170 and
        // object 3 to x = 170; left-handed swaps the signs. Each DOAnchorPosX tweens the anchored
        // x over half a second rather than jumping.
        switch (JoystickHandType)
        {
            case JoystickHandTypes.RIGHT_HANDED:
                joystickHandText.text = Languages.JoystickHandSettingsText_Return() + Languages.RightHandedJoystickSettingsText_Return();
                joystickObjects[0].transform.GetComponent<RectTransform>().DOAnchorPosX(-170, .5f);
                joystickObjects[1].transform.GetComponent<RectTransform>().DOAnchorPosX(-170, .5f);
                joystickObjects[3].transform.GetComponent<RectTransform>().DOAnchorPosX(170, .5f);
                break;
            case JoystickHandTypes.LEFT_HANDED:
                joystickHandText.text = Languages.JoystickHandSettingsText_Return() + Languages.LeftHandedJoystickSettingsText_Return();
                //Joystick
                joystickObjects[0].transform.GetComponent<RectTransform>().DOAnchorPosX(170, .5f);
                joystickObjects[1].transform.GetComponent<RectTransform>().DOAnchorPosX(170, .5f);
                joystickObjects[3].transform.GetComponent<RectTransform>().DOAnchorPosX(-170, .5f);
                break;
            default:
                break;
        }
        // Both analog types show object 0 and hide object 1, while ARROWS does the reverse. No
        // animation coroutine is started during loading; only OnClickJoystickButton starts one.
        switch (JoystickType)
        {
            case JoystickTypes.ANALOG1:
                joystickText.text = Languages.JoystickSettingsText_Return() + Languages.JoystickAnalogType1SettingsText_Return();
                joystickObjects[0].SetActive(true);
                joystickObjects[1].SetActive(false);
                break;
            case JoystickTypes.ANALOG2:
                joystickText.text = Languages.JoystickSettingsText_Return() + Languages.JoystickAnalogType2SettingsText_Return();
                joystickObjects[0].SetActive(true);
                joystickObjects[1].SetActive(false);
                break;
            case JoystickTypes.ARROWS:
                joystickText.text = Languages.JoystickSettingsText_Return() + Languages.JoystickArrowsTypeSettingsText_Return();
                joystickObjects[0].SetActive(false);
                joystickObjects[1].SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// These six toggle handlers differ only in the setting kind they pass. Each forwards to
    /// OnManipulateGameSettings, which reads that toggle's current isOn state.
    /// </summary>
    void ShockWaveToggleClicked(bool isOn)
    {
        OnManipulateGameSettings(ManipulateGameSettingsTypes.SHOCKWAVE);
    }

    void ShadowsToggleClicked(bool isOn)
    {
        OnManipulateGameSettings(ManipulateGameSettingsTypes.SHADOWS);
    }

    void UltraShadersToggleClicked(bool isOn)
    {
        OnManipulateGameSettings(ManipulateGameSettingsTypes.ULTRA_SHADERS);
    }

    void EnableSoundToggleClicked(bool isOn)
    {
        OnManipulateGameSettings(ManipulateGameSettingsTypes.ENABLE_SOUND);
    }

    void ShowFPSToggleClicked(bool isOn)
    {
        OnManipulateGameSettings(ManipulateGameSettingsTypes.SHOW_FPS);
    }

    void bloomEffectToggleClicked(bool isOn)
    {
        OnManipulateGameSettings(ManipulateGameSettingsTypes.BLOOM_EFFECT);
    }

    /// <summary>
    /// This method is public, so it can also be called from outside this class. The parameter
    /// shadows the field of the same name, which is why the field is written through this. Label
    /// settings advance one step with wraparound; toggle settings copy the toggle state.
    /// </summary>
    public void OnManipulateGameSettings(ManipulateGameSettingsTypes ManipulateGameSettingsType)
    {
        this.ManipulateGameSettingsType = ManipulateGameSettingsType;
        switch (this.ManipulateGameSettingsType)
        {
            case ManipulateGameSettingsTypes.GRAPHICS:
                // GraphicTypes has four members, so the value moves forward and wraps around.
                // Example: HIGH (2) is below 4 - 1, so it becomes ULTRA (3); ULTRA (3) is not
                // below 3, so it becomes LOW (0).
                int auxGraphicType = (int)GraphicType;
                // If the enum had two or fewer members, neither branch would run and the value
                // would stay the same.
                if (System.Enum.GetValues(typeof(GraphicTypes)).Length > 2)
                {
                    if (auxGraphicType < System.Enum.GetValues(typeof(GraphicTypes)).Length - 1)
                    {
                        auxGraphicType = auxGraphicType + 1;
                    }
                    else
                    {
                        auxGraphicType = 0;
                    }
                }
                GraphicType = (GraphicTypes)auxGraphicType;
                // The cast goes through the underlying integer, so
                // GameSettings.GraphicsSettingsTypes must list its levels in the same order.
                GameSettings.GraphicsSettingsType = (GameSettings.GraphicsSettingsTypes)GraphicType;
                switch (GraphicType)
                {
                    case GraphicTypes.LOW:
                        graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.LowText_Return();
                        break;
                    case GraphicTypes.MEDIUM:
                        graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.MediumText_Return();
                        break;
                    case GraphicTypes.HIGH:
                        graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.HighText_Return();
                        break;
                    case GraphicTypes.ULTRA:
                        graphicsText.text = Languages.GraphicsSettingsText_Return() + Languages.UltraText_Return();
                        break;
                    default:
                        break;
                }
                break;
            case ManipulateGameSettingsTypes.GAME_PERFORMANCE_QUALITY:
                // Uses the same wraparound as the graphics case, over the four
                // GamePerformanceTypes values: LOW, MEDIUM, HIGH, ULTRA, then back to LOW.
                int auxGamePerformanceType = (int)GamePerformanceType;
                if (System.Enum.GetValues(typeof(GamePerformanceTypes)).Length > 2)
                {
                    if (auxGamePerformanceType < System.Enum.GetValues(typeof(GamePerformanceTypes)).Length - 1)
                    {
                        auxGamePerformanceType = auxGamePerformanceType + 1;
                    }
                    else
                    {
                        auxGamePerformanceType = 0;
                    }
                }
                GamePerformanceType = (GamePerformanceTypes)auxGamePerformanceType;
                GameSettings.GamePerformanceSettingsType = (GameSettings.GamePerformanceSettingsTypes)GamePerformanceType;
                switch (GamePerformanceType)
                {
                    case GamePerformanceTypes.LOW:
                        gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.LowText_Return();
                        break;
                    case GamePerformanceTypes.MEDIUM:
                        gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.MediumText_Return();
                        break;
                    case GamePerformanceTypes.HIGH:
                        gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.HighText_Return();
                        break;
                    case GamePerformanceTypes.ULTRA:
                        gamePerformanceQualityText.text = Languages.GamePerformanceSettingsText_Return() + Languages.UltraText_Return();
                        break;
                    default:
                        break;
                }
                break;
            case ManipulateGameSettingsTypes.BLOOM_EFFECT:
                // The toggle state becomes the enum value directly: off gives 0 (NOT_USE_BLOOM)
                // and on gives 1 (USE_BLOOM).
                int auxBloomEffectType = bloomEffectToggle.isOn == true ? 1 : 0;
                // BloomEffectTypes has exactly two members, so this block is skipped and the value
                // taken from the toggle is stored unchanged. The same applies in the other toggle
                // cases below.
                if (System.Enum.GetValues(typeof(BloomEffectTypes)).Length > 2)
                {
                    if (auxBloomEffectType < System.Enum.GetValues(typeof(BloomEffectTypes)).Length - 1)
                    {
                        auxBloomEffectType = auxBloomEffectType + 1;
                    }
                    else
                    {
                        auxBloomEffectType = 0;
                    }
                }
                BloomEffectType = (BloomEffectTypes)auxBloomEffectType;
                GameSettings.BloomEffectSettingsType = (GameSettings.BloomEffectSettingsTypes)BloomEffectType;
                break;
            case ManipulateGameSettingsTypes.SHOW_FPS:
                int auxShowFPSType = showFpsToggle.isOn == true ? 1 : 0;
                if (System.Enum.GetValues(typeof(ShowFPSTypes)).Length > 2)
                {
                    if (auxShowFPSType < System.Enum.GetValues(typeof(ShowFPSTypes)).Length - 1)
                    {
                        auxShowFPSType = auxShowFPSType + 1;
                    }
                    else
                    {
                        auxShowFPSType = 0;
                    }
                }
                ShowFPSType = (ShowFPSTypes)auxShowFPSType;
                GameSettings.ShowFPSSettingsType = (GameSettings.ShowFPSSettingsTypes)ShowFPSType;
                break;
            case ManipulateGameSettingsTypes.LANGUAGE_SETTINGS:
                int auxLanguageType = (int)LanguageType;
                // LanguageTypes runs from 1 to 4, so the check uses Length rather than Length - 1
                // and wraps to 1, not 0. Example: FRENCH (3) is below 4 and becomes SPAINISH (4);
                // SPAINISH (4) is not below 4, so it becomes PORTUGUESE (1).
                if (System.Enum.GetValues(typeof(LanguageTypes)).Length > 2)
                {
                    if (auxLanguageType < System.Enum.GetValues(typeof(LanguageTypes)).Length)
                    {
                        auxLanguageType = auxLanguageType + 1;
                    }
                    else
                    {
                        auxLanguageType = 1;
                    }
                }
                else
                {
                    // With two or fewer members, the value alternates between 1 and 2, and
                    // anything other than 1 becomes 1.
                    if (auxLanguageType == 1)
                    {
                        auxLanguageType = 2;
                    }
                    else
                    {
                        auxLanguageType = 1;
                    }
                }
                LanguageType = (LanguageTypes)auxLanguageType;

                // The local value is stored in GameSettings only when it is below the member count
                // of GameSettings.LanguageSettingTypes. Any other value stores PORTUGUESE, while
                // LanguageType and the label keep the local value.
                if ((int)LanguageType < System.Enum.GetValues(typeof(GameSettings.LanguageSettingTypes)).Length)
                {
                    GameSettings.LanguageSettingType = (GameSettings.LanguageSettingTypes)LanguageType;
                }
                else
                {
                    GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.PORTUGUESE;
                }
                // The label is built from the local enum name, not from the value just stored in
                // GameSettings.
                languageText.text = Languages.LanguageSettingsText_Return() + LanguageType.ToString();
                break;
            case ManipulateGameSettingsTypes.ENABLE_SOUND:
                int auxEnableSoundType = enableSoundToggle.isOn == true ? 1 : 0;
                if (System.Enum.GetValues(typeof(EnableSoundTypes)).Length > 2)
                {
                    if (auxEnableSoundType < System.Enum.GetValues(typeof(EnableSoundTypes)).Length - 1)
                    {
                        auxEnableSoundType = auxEnableSoundType + 1;
                    }
                    else
                    {
                        auxEnableSoundType = 0;
                    }
                }
                EnableSoundType = (EnableSoundTypes)auxEnableSoundType;
                GameSettings.EnableSoundSettingsType = (GameSettings.EnableSoundSettingsTypes)EnableSoundType;

                break;
            case ManipulateGameSettingsTypes.ULTRA_SHADERS:
                int auxUltraShadersType = ultraShadersToggle.isOn == true ? 1 : 0;
                if (System.Enum.GetValues(typeof(UltraShadersTypes)).Length > 2)
                {
                    if (auxUltraShadersType < System.Enum.GetValues(typeof(UltraShadersTypes)).Length - 1)
                    {
                        auxUltraShadersType = auxUltraShadersType + 1;
                    }
                    else
                    {
                        auxUltraShadersType = 0;
                    }
                }
                UltraShadersType = (UltraShadersTypes)auxUltraShadersType;
                GameSettings.UltraShadersSettingsType = (GameSettings.UltraShadersSettingsTypes)UltraShadersType;
                break;
            case ManipulateGameSettingsTypes.SHADOWS:
                int auxShadowsType = shadowsToggle.isOn == true ? 1 : 0;
                if (System.Enum.GetValues(typeof(ShadowsTypes)).Length > 2)
                {
                    if (auxShadowsType < System.Enum.GetValues(typeof(ShadowsTypes)).Length - 1)
                    {
                        auxShadowsType = auxShadowsType + 1;
                    }
                    else
                    {
                        auxShadowsType = 0;
                    }
                }
                ShadowsType = (ShadowsTypes)auxShadowsType;
                GameSettings.ShadowsSettingsType = (GameSettings.ShadowsSettingsTypes)ShadowsType;
                break;
            case ManipulateGameSettingsTypes.SHOCKWAVE:
                int auxShockwaveType = shockWaveToggle.isOn == true ? 1 : 0;
                if (System.Enum.GetValues(typeof(ShockwaveEffectTypes)).Length > 2)
                {
                    if (auxShockwaveType < System.Enum.GetValues(typeof(ShockwaveEffectTypes)).Length - 1)
                    {
                        auxShockwaveType = auxShockwaveType + 1;
                    }
                    else
                    {
                        auxShockwaveType = 0;
                    }
                }
                ShockwaveEffectType = (ShockwaveEffectTypes)auxShockwaveType;
                GameSettings.ShockwaveEffectSettingsType = (GameSettings.ShockwaveEffectSettingsTypes)ShockwaveEffectType;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// JoystickHandTypes has two members, so the else branch applies and the value flips: 0
    /// (RIGHT_HANDED) becomes 1, and anything else becomes 0.
    /// </summary>
    private void OnClickJoystickHandButton()
    {
        int auxJoystickHandType = (int)JoystickHandType;
        if (System.Enum.GetValues(typeof(JoystickHandTypes)).Length > 2)
        {
            if (auxJoystickHandType < System.Enum.GetValues(typeof(JoystickHandTypes)).Length - 1)
            {
                auxJoystickHandType = auxJoystickHandType + 1;
            }
            else
            {
                auxJoystickHandType = 0;
            }
        }
        else
        {
            if ((int)JoystickHandType == 0)
            {
                auxJoystickHandType = 1;
            }
            else
            {
                auxJoystickHandType = 0;
            }
        }
        JoystickHandType = (JoystickHandTypes)auxJoystickHandType;
        // As in the other cases, the cast relies on GameSettings.JoystickHandSettingsTypes having
        // the same numeric order.
        GameSettings.JoystickHandSettingsType = (GameSettings.JoystickHandSettingsTypes)JoystickHandType;

        //Joystick
        switch (JoystickHandType)
        {
            // Same mirroring as in SetInfosFromGameSettings, with the same offset of 170 and the
            // same half-second tweens. Only the label and positions change here, not which
            // joystick object is visible.
            case JoystickHandTypes.RIGHT_HANDED:
                joystickHandText.text = Languages.JoystickHandSettingsText_Return() + Languages.RightHandedJoystickSettingsText_Return();
                joystickObjects[0].transform.GetComponent<RectTransform>().DOAnchorPosX(-170, .5f);
                joystickObjects[1].transform.GetComponent<RectTransform>().DOAnchorPosX(-170, .5f);
                joystickObjects[3].transform.GetComponent<RectTransform>().DOAnchorPosX(170, .5f);
                break;
            case JoystickHandTypes.LEFT_HANDED:
                joystickHandText.text = Languages.JoystickHandSettingsText_Return() + Languages.LeftHandedJoystickSettingsText_Return();
                joystickObjects[0].transform.GetComponent<RectTransform>().DOAnchorPosX(170, .5f);
                joystickObjects[1].transform.GetComponent<RectTransform>().DOAnchorPosX(170, .5f);
                joystickObjects[3].transform.GetComponent<RectTransform>().DOAnchorPosX(-170, .5f);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// JoystickTypes has three members, so a press cycles ANALOG1 (0) to ANALOG2 (1) to ARROWS (2)
    /// and back to ANALOG1. The new value is written to GameSettings and then shown.
    /// </summary>
    private void OnClickJoystickButton()
    {
        int auxJoystickType = (int)JoystickType;
        if (System.Enum.GetValues(typeof(JoystickTypes)).Length > 2)
        {
            if (auxJoystickType < System.Enum.GetValues(typeof(JoystickTypes)).Length - 1)
            {
                auxJoystickType = auxJoystickType + 1;
            }
            else
            {
                auxJoystickType = 0;
            }
        }
        JoystickType = (JoystickTypes)auxJoystickType;
        GameSettings.MovementJoystickSettingsType = (GameSettings.MovementJoystickSettingsTypes)JoystickType;

        switch (JoystickType)
        {
            case JoystickTypes.ANALOG1:
                joystickText.text = Languages.JoystickSettingsText_Return() + Languages.JoystickAnalogType1SettingsText_Return();
                break;
            case JoystickTypes.ANALOG2:
                joystickText.text = Languages.JoystickSettingsText_Return() + Languages.JoystickAnalogType2SettingsText_Return();
                break;
            case JoystickTypes.ARROWS:
                joystickText.text = Languages.JoystickSettingsText_Return() + Languages.JoystickArrowsTypeSettingsText_Return();
                break;
            default:
                break;
        }
        // Visibility follows the same rule as in SetInfosFromGameSettings. In addition, the two
        // analog types start their preview coroutine, and ARROWS starts none.
        switch (JoystickType)
        {
            case JoystickTypes.ANALOG1:
                joystickObjects[0].SetActive(true);
                joystickObjects[1].SetActive(false);
                StartCoroutine(DoAnalogAnim1());
                break;
            case JoystickTypes.ANALOG2:
                joystickObjects[0].SetActive(true);
                joystickObjects[1].SetActive(false);
                StartCoroutine(DoAnalogAnim2());
                break;
            case JoystickTypes.ARROWS:
                joystickObjects[0].SetActive(false);
                joystickObjects[1].SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the first analog movement. It first sets the other coroutine's flag so that loop exits
    /// at its next check, then sets its own flag. It only animates if JoystickType is still ANALOG1
    /// when it starts.
    /// </summary>
    IEnumerator DoAnalogAnim1()
    {
        stopAnalogAnim2 = true;
        StopCoroutine(DoAnalogAnim2());

        stopAnalogAnim1 = true;
        switch (JoystickType)
        {
            case JoystickTypes.ANALOG1:
                // Centres object 2 and waits 0.1 s before clearing its own flag and entering the
                // loop.
                joystickObjects[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                yield return new WaitForSeconds(0.1f);
                stopAnalogAnim1 = false;
                // One pass takes four seconds: object 2 is held for one second each at (0, 20),
                // (0, -20), (20, 0) and (-20, 0), while object 4 is turned to Y angles 0, 180, 90
                // and 270.
                while (!stopAnalogAnim1)
                {
                    // The flag is checked again before every move, so a stop set during a
                    // one-second wait skips the remaining moves before the loop condition ends it.
                    if (!stopAnalogAnim1)
                    {
                        joystickObjects[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 20);
                        joystickObjects[4].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                    }
                    yield return new WaitForSeconds(1);
                    if (!stopAnalogAnim1)
                    {
                        joystickObjects[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -20);
                        joystickObjects[4].transform.localEulerAngles = new Vector3(0f, 180f, 0f);
                    }
                    yield return new WaitForSeconds(1);
                    if (!stopAnalogAnim1)
                    {
                        joystickObjects[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(20, 0);
                        joystickObjects[4].transform.localEulerAngles = new Vector3(0f, 90f, 0f);
                    }
                    yield return new WaitForSeconds(1);
                    if (!stopAnalogAnim1)
                    {
                        joystickObjects[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(-20, 0);
                        joystickObjects[4].transform.localEulerAngles = new Vector3(0f, 270f, 0f);
                    }
                    yield return new WaitForSeconds(1);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the second analog movement. It sets the first coroutine's flag so that loop exits at
    /// its next check, centres object 2, and after 0.1 s starts the spin tweens and the loop.
    /// </summary>
    IEnumerator DoAnalogAnim2()
    {
        stopAnalogAnim1 = true;
        StopCoroutine(DoAnalogAnim1());

        stopAnalogAnim2 = true;
        switch (JoystickType)
        {
            case JoystickTypes.ANALOG2:
                joystickObjects[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                yield return new WaitForSeconds(0.1f);
                stopAnalogAnim2 = false;
                if (!stopAnalogAnim2)
                {
                    // Object 5 turns -360 degrees on Z over 2 s at constant speed; when it
                    // finishes, OnRotateComplete runs. Object 4 turns a full 360 degrees on Y over
                    // 1.8 s.
                    Sequence sequence = DOTween.Sequence();
                    sequence.Append(joystickObjects[5].transform.DORotate(new Vector3(0, 0, -360), 2, RotateMode.LocalAxisAdd).SetEase(Ease.Linear)).OnComplete(() => OnRotateComplete());
                    joystickObjects[4].transform.DORotate(new Vector3(0, 360, 0), 1.8f, RotateMode.LocalAxisAdd).SetEase(Ease.Linear);
                }
                // Every second, object 2 is set to (0, 20) and reparented under object 5 so that
                // it turns with it. The loop ends once OnRotateComplete, after about 2 s, or
                // DoAnalogAnim1 sets the flag.
                while (!stopAnalogAnim2)
                {
                    if (!stopAnalogAnim2)
                    {
                        joystickObjects[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 20);
                        joystickObjects[2].transform.parent = joystickObjects[5].transform;
                    }
                    yield return new WaitForSeconds(1);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs when the Z spin sequence completes. It centres object 2, sets object 4 to a Y angle of
    /// 180 and sets the flag that ends the DoAnalogAnim2 loop.
    /// </summary>
    private void OnRotateComplete()
    {
        joystickObjects[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        joystickObjects[4].transform.localEulerAngles = new Vector3(0f, 180f, 0f);
        stopAnalogAnim2 = true;
    }

    /// <summary>
    /// Selects the branch in OnManipulateGameSettings. There is no member for the joystick
    /// settings, which have their own handlers.
    /// </summary>
    public enum ManipulateGameSettingsTypes
    {
        GRAPHICS,
        GAME_PERFORMANCE_QUALITY,
        BLOOM_EFFECT,
        SHOW_FPS,
        LANGUAGE_SETTINGS,
        ENABLE_SOUND,
        ULTRA_SHADERS,
        SHADOWS,
        SHOCKWAVE,
    }

    /// <summary>
    /// The numeric values 0 to 3 are cast to and from GameSettings.GraphicsSettingsTypes, so the
    /// order of these members must match there.
    /// </summary>
    public enum GraphicTypes
    {
        LOW,
        MEDIUM,
        HIGH,
        ULTRA,
    }

    public enum GamePerformanceTypes
    {
        LOW,
        MEDIUM,
        HIGH,
        ULTRA,
    }

    /// <summary>
    /// These two-member enums map a toggle directly: 0 is off and 1 is on. Adding a third member
    /// would switch on the cycling block in OnManipulateGameSettings.
    /// </summary>
    public enum BloomEffectTypes
    {
        NOT_USE_BLOOM,
        USE_BLOOM,
    }

    public enum ShowFPSTypes
    {
        NOT_SHOW_FPS,
        SHOW_FPS,
    }

    /// <summary>
    /// The only enum here that starts at 1, which is why the language case compares against Length
    /// and wraps to 1 instead of 0.
    /// </summary>
    public enum LanguageTypes
    {
        PORTUGUESE = 1,
        ENGLISH,
        FRENCH,
        SPAINISH,
    }

    public enum EnableSoundTypes
    {
        NOT_USE_SOUND,
        USE_SOUND,
    }

    public enum UltraShadersTypes
    {
        NOT_USE_ULTRA_SHADERS,
        USE_ULTRA_SHADERS,
    }

    public enum ShadowsTypes
    {
        NOT_USE_SHADOWS,
        USE_SHADOWS,
    }

    public enum ShockwaveEffectTypes
    {
        NOT_USE_SHOCKWAVE_EFFECT,
        USE_SHOCKWAVE_EFFECT,
    }

    /// <summary>
    /// The order sets the cycle in OnClickJoystickButton and must match
    /// GameSettings.MovementJoystickSettingsTypes, since values are cast by integer.
    /// </summary>
    public enum JoystickTypes
    {
        ANALOG1,
        ANALOG2,
        ARROWS,
    }

    /// <summary>
    /// With two members, OnClickJoystickHandButton flips between them. RIGHT_HANDED (0) places
    /// objects 0 and 1 at x = -170.
    /// </summary>
    public enum JoystickHandTypes
    {
        RIGHT_HANDED,
        LEFT_HANDED,
    }
}
