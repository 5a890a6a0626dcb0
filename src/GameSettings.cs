/*
 * Keeps the game's player options as static enum and bool fields, each fronted by a property that
 * mirrors it in PlayerPrefs under a key spelled like the field. Reading a property reloads any
 * saved string into the field, parsing enums by member name, and returns it; writing ignores an
 * unchanged value, otherwise updates the field and saves its name. Some properties also act:
 * graphics and performance apply a Unity quality level or frame-rate target on every read and
 * write, the sound setter sets the listener volume through OnChangeSound, and FPS and language
 * writes raise their Action fields. The public m_ fields can be assigned directly, which skips
 * both saving and these side effects, and ServerType has no property, so it is never saved.
 */
using System;
using UnityEngine;

public static class GameSettings
{
	public enum GraphicsSettingsTypes
	{
		LOW,
		MEDIUM,
		HIGH,
		ULTRA
	}

	public enum GamePerformanceSettingsTypes
	{
		LOW,
		MEDIUM,
		HIGH,
		ULTRA
	}

	/// <summary>
	/// Backing field for GamePerformanceSettingsType; as the default enum value it starts at LOW,
	/// the first member, until the getter loads a saved value.
	/// </summary>
	public static GamePerformanceSettingsTypes m_GamePerformanceSettingsType;

	public enum BloomEffectSettingsTypes
	{
		NOT_USE_BLOOM,
		USE_BLOOM
	}

	public static BloomEffectSettingsTypes m_BloomEffectSettingsType;

	public enum ShowFPSSettingsTypes
	{
		NOT_SHOW_FPS,
		SHOW_FPS
	}

	public static ShowFPSSettingsTypes m_ShowFPSSettingsType;

	/// <summary>
	/// The ShowFPSSettingsType setter invokes this after saving a changed value; subscribers can
	/// then read the property to get the new choice.
	/// </summary>
	public static Action OnFPSSettingsChange_Action;

	public enum LanguageSettingTypes
	{
		NONE,
		PORTUGUESE,
		ENGLISH,
		FRENCH,
		SPAINISH
	}

	/// <summary>
	/// Starts as NONE, the first member, so an install with no saved key reports no language until
	/// one is chosen.
	/// </summary>
	public static LanguageSettingTypes m_LanguageSettingType;

	/// <summary>
	/// Invoked by the LanguageSettingType setter only for a changed value other than NONE, after
	/// that value is saved.
	/// </summary>
	public static Action ChangeLanguage_Action;

	public enum EnableSoundSettingsTypes
    {
		NOT_USE_SOUND,
		USE_SOUND
	}

	/// <summary>
	/// OnChangeSound is attached to this by the sound property; other handlers added here run
	/// alongside it when the setter fires.
	/// </summary>
	public static Action OnChangeSoundSettings_Action;

	public enum UltraShadersSettingsTypes
	{
		NOT_USE_ULTRA_SHADERS,
		USE_ULTRA_SHADERS
	}

	public enum ShadowsSettingsTypes
	{
		NOT_USE_SHADOWS,
		USE_SHADOWS
	}

	public enum ShockwaveEffectSettingsTypes
	{
		NOT_USE_SHOCKWAVE_EFFECT,
		USE_SHOCKWAVE_EFFECT
	}

	public static ShockwaveEffectSettingsTypes m_ShockwaveEffectSettingsType;

	public enum MovementJoystickSettingsTypes
	{
		ANALOG_MOVEMENT_BLOCKED_ANGLES,
		ANALOG_MOVEMENT_FREE,
		ARROWS_MOVEMENT
	}

	public static MovementJoystickSettingsTypes m_MovementJoystickSettingsType;

	public enum JoystickHandSettingsTypes
	{
		RIGHT_HANDED,
		LEFT_HANDED
	}

	public static JoystickHandSettingsTypes m_JoystickHandSettingsType;

	public enum ServerTypes
	{
		NONE,
		PRIVATE_SERVER,
		DEDICATED_SERVER
	}
	/// <summary>
	/// Not backed by PlayerPrefs anywhere here, so it holds only what code assigns during the
	/// session and starts as NONE.
	/// </summary>
	public static ServerTypes ServerType;

	/// <summary>
	/// The explicit numbers do not reach storage: the region property saves and parses the member
	/// name, so renumbering keeps saved choices valid but renaming a member breaks them.
	/// </summary>
	public enum MasterServerRegionTypes
	{
		OFFICIAL_NORVERO_USA = 3,
		OFFICIAL_NORVERO_BRA = 4,
		OFFICIAL_NORVERO_ENG = 5,
	}

	/// <summary>
	/// Defaults in effect until a saved value is loaded: graphics ULTRA, sound on, ultra shaders
	/// on, shadows on, and the region valued 3.
	/// </summary>
	public static GraphicsSettingsTypes m_GraphicsSettingsType = GraphicsSettingsTypes.ULTRA;

	public static EnableSoundSettingsTypes m_EnableSoundSettingsType = EnableSoundSettingsTypes.USE_SOUND;

	public static UltraShadersSettingsTypes m_UltraShadersSettingsType = UltraShadersSettingsTypes.USE_ULTRA_SHADERS;

	public static ShadowsSettingsTypes m_ShadowsSettingsType = ShadowsSettingsTypes.USE_SHADOWS;

	public static MasterServerRegionTypes m_MasterServerRegionType = MasterServerRegionTypes.OFFICIAL_NORVERO_USA;

	public static GraphicsSettingsTypes GraphicsSettingsType
    {
        get
        {
			// Every read goes back to PlayerPrefs; Enum.Parse throws ArgumentException when the
			// stored text is not a member name, so saved strings must stay in step with the enum
			// names.
			if(PlayerPrefs.HasKey ("m_GraphicsSettingsType"))
            {
				m_GraphicsSettingsType = (GraphicsSettingsTypes)Enum.Parse(typeof(GraphicsSettingsTypes), PlayerPrefs.GetString ("m_GraphicsSettingsType"));
            }

			// Reading also applies the level, so the first read at startup restores the saved
			// quality: LOW, MEDIUM, HIGH and ULTRA select Unity quality indices 0, 1, 2 and 3 of
			// the project's quality list.
			switch (m_GraphicsSettingsType) 
			{
			case GraphicsSettingsTypes.LOW:
				{
					QualitySettings.SetQualityLevel (0);
				}
				break;
			case GraphicsSettingsTypes.MEDIUM: 
				{
					QualitySettings.SetQualityLevel (1);
				}
				break;
			case GraphicsSettingsTypes.HIGH: 
				{
					QualitySettings.SetQualityLevel (2);
				}
				break;
			case GraphicsSettingsTypes.ULTRA:
				{
					QualitySettings.SetQualityLevel (3);
				}
				break;
			}

			return m_GraphicsSettingsType;
        }
        set
        {
			// The comparison is against the in-memory field, which matches PlayerPrefs only after
			// the getter has run; an equal value neither applies a quality level nor saves
			// anything.
			if (value == m_GraphicsSettingsType)
				return;

			m_GraphicsSettingsType = value;

			switch (m_GraphicsSettingsType) 
			{
			case GraphicsSettingsTypes.LOW:
				{
					QualitySettings.SetQualityLevel (0);
				}
				break;
			case GraphicsSettingsTypes.MEDIUM: 
				{
					QualitySettings.SetQualityLevel (1);
				}
				break;
			case GraphicsSettingsTypes.HIGH: 
				{
					QualitySettings.SetQualityLevel (2);
				}
				break;
			case GraphicsSettingsTypes.ULTRA:
				{
					QualitySettings.SetQualityLevel (3);
				}
				break;
			}

			// Saves the member name, for example "HIGH", which is the exact text the getter parses
			// back.
			PlayerPrefs.SetString ("m_GraphicsSettingsType", m_GraphicsSettingsType.ToString ());
        }
    }

	public static GamePerformanceSettingsTypes GamePerformanceSettingsType
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_GamePerformanceSettingsType"))
			{
				m_GamePerformanceSettingsType = (GamePerformanceSettingsTypes)Enum.Parse(typeof(GamePerformanceSettingsTypes), PlayerPrefs.GetString ("m_GamePerformanceSettingsType"));
			}

			// Each read sets Application.targetFrameRate from the choice: LOW 36, MEDIUM 44, HIGH
			// 52 and ULTRA 60 frames per second.
			switch (m_GamePerformanceSettingsType) 
			{
			case GamePerformanceSettingsTypes.LOW:
				{
					Application.targetFrameRate = 36;
				}
				break;
			case GamePerformanceSettingsTypes.MEDIUM: 
				{
					Application.targetFrameRate = 44;
				}
				break;
			case GamePerformanceSettingsTypes.HIGH: 
				{
					Application.targetFrameRate = 52;
				}
				break;
			case GamePerformanceSettingsTypes.ULTRA:
				{
					Application.targetFrameRate = 60;
				}
				break;
			}

			return m_GamePerformanceSettingsType;
		}
		set
		{
			if (value == m_GamePerformanceSettingsType)
				return;

			m_GamePerformanceSettingsType = value;

			// Same mapping as the getter, applied before the new choice is saved.
			switch (m_GamePerformanceSettingsType) 
			{
			case GamePerformanceSettingsTypes.LOW:
				{
					Application.targetFrameRate = 36;
				}
				break;
			case GamePerformanceSettingsTypes.MEDIUM: 
				{
					Application.targetFrameRate = 44;
				}
				break;
			case GamePerformanceSettingsTypes.HIGH: 
				{
					Application.targetFrameRate = 52;
				}
				break;
			case GamePerformanceSettingsTypes.ULTRA:
				{
					Application.targetFrameRate = 60;
				}
				break;
			}

			PlayerPrefs.SetString ("m_GamePerformanceSettingsType", m_GamePerformanceSettingsType.ToString ());
		}
	}

	public static BloomEffectSettingsTypes BloomEffectSettingsType
	{
		get
		{
			// Bloom only stores the choice; nothing in this class turns the effect on or off, so
			// code that uses bloom has to read this property.
			if(PlayerPrefs.HasKey ("m_BloomEffectSettingsType"))
			{
				m_BloomEffectSettingsType = (BloomEffectSettingsTypes)Enum.Parse(typeof(BloomEffectSettingsTypes), PlayerPrefs.GetString ("m_BloomEffectSettingsType"));
			}

			return m_BloomEffectSettingsType;
		}
		set
		{
			if (value == m_BloomEffectSettingsType)
				return;

			m_BloomEffectSettingsType = value;

			PlayerPrefs.SetString ("m_BloomEffectSettingsType", m_BloomEffectSettingsType.ToString ());
		}
	}

	public static ShowFPSSettingsTypes ShowFPSSettingsType
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_ShowFPSSettingsType"))
			{
				m_ShowFPSSettingsType = (ShowFPSSettingsTypes)Enum.Parse(typeof(ShowFPSSettingsTypes), PlayerPrefs.GetString ("m_ShowFPSSettingsType"));
			}

			return m_ShowFPSSettingsType;
		}
		set
		{
			if (value == m_ShowFPSSettingsType)
				return;

			m_ShowFPSSettingsType = value;

			PlayerPrefs.SetString ("m_ShowFPSSettingsType", m_ShowFPSSettingsType.ToString ());

			// Fired after the save, so a handler that reads ShowFPSSettingsType sees the new value
			// both in memory and in PlayerPrefs.
			if (OnFPSSettingsChange_Action != null)
				OnFPSSettingsChange_Action ();
		}
	}

	public static LanguageSettingTypes LanguageSettingType
    {
        get
        {
			if(PlayerPrefs.HasKey ("m_LanguageSettingType"))
            {
				m_LanguageSettingType = (LanguageSettingTypes)Enum.Parse(typeof(LanguageSettingTypes), PlayerPrefs.GetString ("m_LanguageSettingType"));
            }

			return m_LanguageSettingType;
        }
        set
        {
			if (m_LanguageSettingType == value)
				return;

			m_LanguageSettingType = value;

			// NONE is kept in memory only, with no save and no event; because the getter reloads
			// the saved key, saving ENGLISH and then setting NONE makes the next read return
			// ENGLISH again.
			if(value != LanguageSettingTypes.NONE)
			{
				PlayerPrefs.SetString ("m_LanguageSettingType", m_LanguageSettingType.ToString ());

				if (ChangeLanguage_Action != null)
					ChangeLanguage_Action ();
			}
        }
    }

	public static EnableSoundSettingsTypes EnableSoundSettingsType
	{
		get
		{
			// The getter never changes the volume; AudioListener.volume is applied only when the
			// setter receives a different value.
			if(PlayerPrefs.HasKey ("m_EnableSoundSettingsType"))
			{
				m_EnableSoundSettingsType = (EnableSoundSettingsTypes)Enum.Parse(typeof(EnableSoundSettingsTypes), PlayerPrefs.GetString ("m_EnableSoundSettingsType"));
			}

			// Removing before adding keeps OnChangeSound subscribed once, however often this is read.
			OnChangeSoundSettings_Action -= OnChangeSound;
			OnChangeSoundSettings_Action += OnChangeSound;

			return m_EnableSoundSettingsType;
		}
		set
		{
			if (value == m_EnableSoundSettingsType)
				return;

			m_EnableSoundSettingsType = value;

			PlayerPrefs.SetString ("m_EnableSoundSettingsType", m_EnableSoundSettingsType.ToString ());

			// Subscribes OnChangeSound exactly once before the event fires, even if the getter has
			// never been read in this session.
			OnChangeSoundSettings_Action -= OnChangeSound;
			OnChangeSoundSettings_Action += OnChangeSound;

			// Runs OnChangeSound together with any other subscribers; OnChangeSound reads the
			// field assigned just above, so it applies the new choice.
			if (OnChangeSoundSettings_Action != null)
				OnChangeSoundSettings_Action ();
		}
	}

	/// <summary>
	/// Turns the sound choice into the global AudioListener.volume: NOT_USE_SOUND gives 0, which
	/// mutes every listener, and USE_SOUND gives 1, full volume.
	/// </summary>
	private static void OnChangeSound ()
	{
		switch (m_EnableSoundSettingsType)
		{
		case EnableSoundSettingsTypes.NOT_USE_SOUND:
			{
				AudioListener.volume = 0;
			}
			break;
		case EnableSoundSettingsTypes.USE_SOUND: 
			{
				AudioListener.volume = 1;
			}
			break;
		}
	}

	/// <summary>
	/// This property and the shadows, shockwave, movement, hand and region ones below follow the
	/// bloom pattern: load on read, save on change, and no side effects in this class.
	/// </summary>
	public static UltraShadersSettingsTypes UltraShadersSettingsType
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_UltraShadersSettingsType"))
			{
				m_UltraShadersSettingsType = (UltraShadersSettingsTypes)Enum.Parse(typeof(UltraShadersSettingsTypes), PlayerPrefs.GetString ("m_UltraShadersSettingsType"));
			}

			return m_UltraShadersSettingsType;
		}
		set
		{
			if (value == m_UltraShadersSettingsType)
				return;

			m_UltraShadersSettingsType = value;

			PlayerPrefs.SetString ("m_UltraShadersSettingsType", m_UltraShadersSettingsType.ToString ());
		}
	}

	public static ShadowsSettingsTypes ShadowsSettingsType
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_ShadowsSettingsType"))
			{
				m_ShadowsSettingsType = (ShadowsSettingsTypes)Enum.Parse(typeof(ShadowsSettingsTypes), PlayerPrefs.GetString ("m_ShadowsSettingsType"));
			}

			return m_ShadowsSettingsType;
		}
		set
		{
			if (value == m_ShadowsSettingsType)
				return;

			m_ShadowsSettingsType = value;

			PlayerPrefs.SetString ("m_ShadowsSettingsType", m_ShadowsSettingsType.ToString ());
		}
	}

	public static ShockwaveEffectSettingsTypes ShockwaveEffectSettingsType
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_ShockwaveEffectSettingsType"))
			{
				m_ShockwaveEffectSettingsType = (ShockwaveEffectSettingsTypes)Enum.Parse(typeof(ShockwaveEffectSettingsTypes), PlayerPrefs.GetString ("m_ShockwaveEffectSettingsType"));
			}

			return m_ShockwaveEffectSettingsType;
		}
		set
		{
			if (value == m_ShockwaveEffectSettingsType)
				return;

			m_ShockwaveEffectSettingsType = value;

			PlayerPrefs.SetString ("m_ShockwaveEffectSettingsType", m_ShockwaveEffectSettingsType.ToString ());
		}
	}

	public static MovementJoystickSettingsTypes MovementJoystickSettingsType
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_MovementJoystickSettingsType"))
			{
				m_MovementJoystickSettingsType = (MovementJoystickSettingsTypes)Enum.Parse(typeof(MovementJoystickSettingsTypes), PlayerPrefs.GetString ("m_MovementJoystickSettingsType"));
			}

			return m_MovementJoystickSettingsType;
		}
		set
		{
			if (value == m_MovementJoystickSettingsType)
				return;

			m_MovementJoystickSettingsType = value;

			PlayerPrefs.SetString ("m_MovementJoystickSettingsType", m_MovementJoystickSettingsType.ToString ());
		}
	}

	public static JoystickHandSettingsTypes JoystickHandSettingsType
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_JoystickHandSettingsType"))
			{
				m_JoystickHandSettingsType = (JoystickHandSettingsTypes)Enum.Parse(typeof(JoystickHandSettingsTypes), PlayerPrefs.GetString ("m_JoystickHandSettingsType"));
			}

			return m_JoystickHandSettingsType;
		}
		set
		{
			if (value == m_JoystickHandSettingsType)
				return;

			m_JoystickHandSettingsType = value;

			PlayerPrefs.SetString ("m_JoystickHandSettingsType", m_JoystickHandSettingsType.ToString ());
		}
	}
		
	public static MasterServerRegionTypes MasterServerRegionType
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_MasterServerRegionType"))
				m_MasterServerRegionType = (MasterServerRegionTypes)Enum.Parse(typeof(MasterServerRegionTypes), PlayerPrefs.GetString ("m_MasterServerRegionType"));

			return m_MasterServerRegionType;
		}
		set
		{
			if (value == m_MasterServerRegionType) return;

			m_MasterServerRegionType = value;
			PlayerPrefs.SetString ("m_MasterServerRegionType", value.ToString ());
		}
	}

	/// <summary>
	/// Tutorial flags are stored as the strings "True" or "False" from bool.ToString; the getter
	/// treats any stored text other than exactly "True" as false, and a missing key keeps the
	/// default false.
	/// </summary>
	public static bool UserSawTutorialPrincipalMenu
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_UserSawTutorialPrincipalMenu"))
				m_UserSawTutorialPrincipalMenu = PlayerPrefs.GetString("m_UserSawTutorialPrincipalMenu") == "True" ? true : false;

			return m_UserSawTutorialPrincipalMenu;
		}
		set
		{
			// Setting false before anything was saved returns here because the field already
			// defaults to false, so no key is written.
			if (m_UserSawTutorialPrincipalMenu == value) return;

			m_UserSawTutorialPrincipalMenu = value;
			PlayerPrefs.SetString ("m_UserSawTutorialPrincipalMenu", value.ToString ());
		}
	}

	/// <summary>
	/// Backing field for the flag above; it reflects PlayerPrefs only after the getter has run.
	/// </summary>
	private static bool m_UserSawTutorialPrincipalMenu;

	/// <summary>
	/// Same storage scheme as UserSawTutorialPrincipalMenu, under its own key.
	/// </summary>
	public static bool UserSawTutorialPlayGame
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_UserSawTutorialPlayGame"))
				m_UserSawTutorialPlayGame = PlayerPrefs.GetString("m_UserSawTutorialPlayGame") == "True" ? true : false;

			return m_UserSawTutorialPlayGame;
		}
		set
		{
			if (m_UserSawTutorialPlayGame == value) return;

			m_UserSawTutorialPlayGame = value;
			PlayerPrefs.SetString ("m_UserSawTutorialPlayGame", value.ToString ());
		}
	}

	private static bool m_UserSawTutorialPlayGame;

	/// <summary>
	/// Same scheme again; each tutorial flag is independent, so marking one seen leaves the others
	/// unchanged.
	/// </summary>
	public static bool UserSawTutorialGameSettings
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_UserSawTutorialGameSettings"))
				m_UserSawTutorialGameSettings = PlayerPrefs.GetString("m_UserSawTutorialGameSettings") == "True" ? true : false;

			return m_UserSawTutorialGameSettings;
		}
		set
		{
			if (m_UserSawTutorialGameSettings == value) return;

			m_UserSawTutorialGameSettings = value;
			PlayerPrefs.SetString ("m_UserSawTutorialGameSettings", value.ToString ());
		}
	}

	private static bool m_UserSawTutorialGameSettings;

	public static bool UserSawTutorialRanking
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_UserSawTutorialRanking"))
				m_UserSawTutorialRanking = PlayerPrefs.GetString("m_UserSawTutorialRanking") == "True" ? true : false;

			return m_UserSawTutorialRanking;
		}
		set
		{
			if (m_UserSawTutorialRanking == value) return;

			m_UserSawTutorialRanking = value;
			PlayerPrefs.SetString ("m_UserSawTutorialRanking", value.ToString ());
		}
	}

	private static bool m_UserSawTutorialRanking;

	public static bool UserSawTutorialCustomizeCharacter
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_UserSawTutorialCustomizeCharacter"))
				m_UserSawTutorialCustomizeCharacter = PlayerPrefs.GetString("m_UserSawTutorialCustomizeCharacter") == "True" ? true : false;

			return m_UserSawTutorialCustomizeCharacter;
		}
		set
		{
			if (m_UserSawTutorialCustomizeCharacter == value) return;

			m_UserSawTutorialCustomizeCharacter = value;
			PlayerPrefs.SetString ("m_UserSawTutorialCustomizeCharacter", value.ToString ());
		}
	}

	private static bool m_UserSawTutorialCustomizeCharacter;

	/// <summary>
	/// Same scheme as the other tutorial flags, using the key "m_UserSawTutorialInGame".
	/// </summary>
	public static bool UserSawTutorialInGame
	{
		get
		{
			if(PlayerPrefs.HasKey ("m_UserSawTutorialInGame"))
				m_UserSawTutorialInGame = PlayerPrefs.GetString("m_UserSawTutorialInGame") == "True" ? true : false;

			return m_UserSawTutorialInGame;
		}
		set
		{
			if (m_UserSawTutorialInGame == value) return;

			m_UserSawTutorialInGame = value;
			PlayerPrefs.SetString ("m_UserSawTutorialInGame", value.ToString ());
		}
	}

	private static bool m_UserSawTutorialInGame;


}
