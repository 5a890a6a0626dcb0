/*
 * Collects static helpers that the rest of the game calls directly: list shuffling, colour
 * conversion between hex strings, Color32 and HSV, input filtering, ID and flag formatting, and
 * JSON conversion for server data. The methods keep no shared state. The JSON readers parse text
 * with JSONObject, then turn each element back into a string so JsonUtility can deserialize it
 * into the target type.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;

public static class ExtensionMethods {
    /// <summary>
    /// Shuffles in place by walking n down from the last index and swapping each slot with an index
    /// drawn from the whole list. A list with zero or one item is left unchanged.
    /// </summary>
    public static void Shuffle<T>(this List<T> list) { //SHUFFLE LIST
        int n = list.Count;
        while (n > 1) {
            n--;
            int k = Random.Range(0, list.Count);
            T value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }

	/// <summary>
	/// Applies the same swap pass to a copy, so the caller's list keeps its order.
	/// </summary>
	public static List<T> ShuffledList<T>(this List<T> list) { //SHUFFLE NEW LIST
		List<T> tempList = new List<T>(list);

		int n = list.Count;
		while (n > 1) {
			n--;
			int k = Random.Range(0, tempList.Count);
			T value = tempList[k];
			tempList[k] = tempList[n];
			tempList[n] = value;
		}
		return tempList;
	}

    /// <summary>
    /// Reads RRGGBB or RRGGBBAA hex, without a leading '#'. For example, "FF8000" gives (255,128,0)
    /// with alpha 255. Any parse or substring failure returns black, including a seven-character
    /// string or a string that starts with '#'.
    /// </summary>
    public static Color ToColor(this string str) { //CONVERT STRING TO COLOR
        try {
            byte r = byte.Parse(str.Substring(0, 2), NumberStyles.HexNumber);
            byte g = byte.Parse(str.Substring(2, 2), NumberStyles.HexNumber);
            byte b = byte.Parse(str.Substring(4, 2), NumberStyles.HexNumber);
            byte a = str.Length > 6 ? byte.Parse(str.Substring(6, 2), NumberStyles.HexNumber) : (byte)255;

            return new Color32(r, g, b, a);
        } catch {
            return Color.black;
        }
    }

    /// <summary>
    /// Accepts digits, ASCII letters, space and the listed punctuation. Any other character is
    /// replaced by '\0', which rejects it. The signature matches a per-character input validation
    /// callback.
    /// </summary>
    public static char ValidateInput(string text, int charIndex, char addedChar) {
        if ((addedChar >= '0') && (addedChar <= '9') ||
        (addedChar >= 'a') && (addedChar <= 'z') ||
        (addedChar >= 'A') && (addedChar <= 'Z') ||
        (addedChar == ' ') || (addedChar == '.') ||
        (addedChar == ',') || (addedChar == '?') ||
        (addedChar == '!') || (addedChar == '%') ||
        (addedChar == ':') || (addedChar == ')') ||
        (addedChar == '(') || (addedChar == '[') ||
        (addedChar == ']') || (addedChar == '@')) {
            charIndex++;
            return addedChar;
        } else {
            return '\0';
        }
    }

    /// <summary>
    /// Collapses each run of spaces into one underscore, lowercases the result and appends the ID.
    /// For example, "Red  Hat" with "12" gives "red_hat_12".
    /// </summary>
    public static string ToStoreID(this string name, string itemID) {
        name = (System.Text.RegularExpressions.Regex.Replace(name, @"( )+", "_")).ToLower() + "_" + itemID;
        return name;
    }

    /// <summary>
    /// Converting to Color32 first scales each channel to 0–255, so the output is uppercase
    /// RRGGBBAA, which ToColor can read back.
    /// </summary>
    public static string ToHex(this Color color) {
        Color32 color32 = color;
        var r = color32.r.ToString("X2");
        var g = color32.g.ToString("X2");
        var b = color32.b.ToString("X2");
        var a = color32.a.ToString("X2");

        return r + g + b + a;
    }

    public static string ToHex(this Color32 color) {
        var r = color.r.ToString("X2");
        var g = color.g.ToString("X2");
        var b = color.b.ToString("X2");
        var a = color.a.ToString("X2");

        return r + g + b + a;
    }

    public static bool IsInLayerMask(this GameObject obj, LayerMask layerMask) {
        // Tests the bit for the object's layer. For example, layer 8 checks bit value 256 in the
        // mask.
        return ((layerMask.value & (1 << obj.layer)) > 0);
    }

	public static float GetPercentage(this float number, float percentage) {
		return number * (percentage / 100);
	}

	/// <summary>
	/// The result is truncated toward zero. For example, 7 at 50 percent gives 3, not 3.5.
	/// </summary>
	public static int GetPercentage(this int number, float percentage) {
		return (int)(number * (percentage / 100));
	}

	public static int ToInt(this bool value) {
		return value ? 1 : 0;
	}

	public static string ToStr(this bool value) {
		return value ? "1" : "0";
	}

    /// <summary>
    /// Matches only these exact strings; any other string, such as "TRUE" or "yes", gives false.
    /// </summary>
    public static bool ToBoolean(this string str) {
        switch (str) {
            case "true": case "True": case "t": case "T": case "1": return true;
        }
        return false;
    }

	/// <summary>
	/// Builds a JSON array by hand from JsonUtility output. For items A, B, C: A matches the first
	/// entry and adds "A", B and C add ",B" and ",C", giving "[A,B,C]". An empty list skips the
	/// loop and the bracket step, so it returns null.
	/// </summary>
	public static string UsersIdInGameToJSON(this List<UserIdInGame> usersIdInGame) {
        string userId = null;
		JSONObject obj = new JSONObject(JSONObject.Type.OBJECT);
        foreach (UserIdInGame item in usersIdInGame) {
			if (usersIdInGame.Count != 0) {
				if (usersIdInGame.Count > 1) {
					if (item == usersIdInGame[usersIdInGame.Count - 1] || item != usersIdInGame[0]) {
						userId = userId + "," + JsonUtility.ToJson (item);
					}
					if (item == usersIdInGame [0]) {
						userId += JsonUtility.ToJson (item);
					}
				} else {
					userId += JsonUtility.ToJson (item);
				}
			} else {
				userId = "null";
			}
		}
		if (usersIdInGame.Count > 0) {
            userId = "[" + userId + "]";
        }

        return userId;
    }

    /// <summary>
    /// Uses the same joining steps as UsersIdInGameToJSON, so an empty list also returns null here.
    /// </summary>
    public static string UserItensSelectedToJSON(this List<UserItensSelected> userItensSelected)
    {
        string userItensId = null;
        JSONObject obj = new JSONObject(JSONObject.Type.OBJECT);
        foreach (UserItensSelected item in userItensSelected)
        {
            if (userItensSelected.Count != 0)
            {
                if (userItensSelected.Count > 1)
                {
                    if (item == userItensSelected[userItensSelected.Count - 1] || item != userItensSelected[0])
                    {
                        userItensId = userItensId + "," + JsonUtility.ToJson(item);
                    }
                    if (item == userItensSelected[0])
                    {
                        userItensId += JsonUtility.ToJson(item);
                    }
                }
                else
                {
                    userItensId += JsonUtility.ToJson(item);
                }
            }
            else
            {
                userItensId = "null";
            }
        }
        if (userItensSelected.Count > 0)
        {
            userItensId = "[" + userItensId + "]";
        }

        return userItensId;
    }

    public static DedicatedServerConfigJson ToGetDedicatedServerConfigJson(this string JSON) {
        return JsonUtility.FromJson<DedicatedServerConfigJson> (JSON);
    }

	/// <summary>
	/// Each element of the parsed list becomes one entry, in the same order.
	/// </summary>
	public static List<PlayersInformationsInGame> ToGetAvatarBase64List (this string JSON) {
		JSONObject obj = new JSONObject(JSON);
		List<PlayersInformationsInGame> avatars = new List<PlayersInformationsInGame>();
		foreach (JSONObject i in obj.list) {
			avatars.Add (JsonUtility.FromJson<PlayersInformationsInGame> (i.ToString()));
		}
		return avatars;
	}

	public static GameInitialInformationsDatabase ToGetGameInitialGameInformations (this string JSON) {
		JSONObject obj = new JSONObject(JSON);
		return JsonUtility.FromJson<GameInitialInformationsDatabase> (JSON);
	}

	public static List<TopPlayersDatabase> TopPlayersDatabaseJSONList (this string JSON) {
		JSONObject obj = new JSONObject(JSON);
		List<TopPlayersDatabase> topPlayersDatabase = new List<TopPlayersDatabase>();
		foreach (JSONObject i in obj.list) {
			TopPlayersDatabase topPlayer = new TopPlayersDatabase ();
			topPlayer = JsonUtility.FromJson<TopPlayersDatabase> (i.ToString());
			topPlayersDatabase.Add (topPlayer);
		}
		return topPlayersDatabase;
	}

	public static List<UserRankingDatabase> ToGetRankingList (this string JSON) {
		JSONObject obj = new JSONObject(JSON);
		List<UserRankingDatabase> rankingList = new List<UserRankingDatabase>();
		foreach (JSONObject i in obj.list) {
			rankingList.Add (JsonUtility.FromJson<UserRankingDatabase> (i.ToString()));
		}
		return rankingList;
	}

	public static List<UserItensDatabase> ToGetUserListItens (this string JSON) {
		JSONObject obj = new JSONObject(JSON);
		List<UserItensDatabase> userItens = new List<UserItensDatabase>();
		foreach (JSONObject i in obj.list) {
			userItens.Add (JsonUtility.FromJson<UserItensDatabase> (i.ToString()));
		}
		return userItens;
	}

	/// <summary>
	/// Uses the whole texture as the sprite rectangle, with its pivot at the centre.
	/// </summary>
	public static Sprite ToSprite(this Texture2D texture) {
		return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
	}

	/// <summary>
	/// Returns the first adapter whose physical address text is not empty. It returns an empty
	/// string if no adapter has one, and "null" if reading the interfaces throws.
	/// </summary>
	public static string GetMacAddress() {
		string macAddresses = string.Empty;

		try {
			System.Net.NetworkInformation.NetworkInterface[] nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

			int i = 0;
			foreach (System.Net.NetworkInformation.NetworkInterface adapter in nics) {
				System.Net.NetworkInformation.PhysicalAddress address = adapter.GetPhysicalAddress();
				if (address.ToString() != string.Empty) {
					macAddresses = address.ToString();
					return macAddresses;
				}
			}
		} catch {
			macAddresses = "null";
		}
		return macAddresses;
	}

	/// <summary>
	/// Takes h in degrees and s, v in 0–1. Each 60-degree step is a sector. For example, h=90, s=1,
	/// v=1 gives sector 1 with fraction 0.5, so q=0.5 and p=0, producing (0.5,1,0). Sector 5 and
	/// any value outside 0–4 use the default case.
	/// </summary>
	public static Color ColorFromHSV(float h, float s, float v, float a = 1f) {
		// Zero saturation means grey, so hue is ignored.
		if (s == 0f) {
			return new Color(v, v, v, a);
		} else {
			float per = h / 60f;
			int sector = (int)per;
			float fraction = per - sector;
			float p = v * (1f - s);
			float q = v * (1f - s * fraction);
			float t = v * (1f - s * (1f - fraction));
			Color result = new Color(0f, 0f, 0f, a);
			switch (sector) {
			case 0:
				result.r = v;
				result.g = t;
				result.b = p;
				break;
			case 1:
				result.r = q;
				result.g = v;
				result.b = p;
				break;
			case 2:
				result.r = p;
				result.g = v;
				result.b = t;
				break;
			case 3:
				result.r = p;
				result.g = q;
				result.b = v;
				break;
			case 4:
				result.r = t;
				result.g = p;
				result.b = v;
				break;
			default:
				result.r = v;
				result.g = p;
				result.b = q;
				break;
			}
			return result;
		}
	}

	/// <summary>
	/// Returns h in degrees from 0 to below 360, with s and v in 0–1. For black or any grey, h is
	/// set to -1 and s to 0. For example, (1,0.5,0) has r as its maximum, so h=(0.5-0)/1*60=30,
	/// with s=1 and v=1.
	/// </summary>
	public static void ColorToHSV(Color color, out float h, out float s, out float v) {
		float min = Mathf.Min(Mathf.Min(color.r, color.g), color.b);
		float max = Mathf.Max(Mathf.Max(color.r, color.g), color.b);
		float delta = max - min;
		v = max;
		if (!Mathf.Approximately(max, 0f)) {
			s = delta / max;
		} else {
			s = 0f;
			h = -1f;
			return;
		}
		if (Mathf.Approximately(min, max)) {
			v = max;
			s = 0f;
			h = -1f;
			return;
		}
		if (color.r == max) {
			h = (color.g - color.b) / delta;
		} else if (color.g == max) {
			h = 2f + (color.b - color.r) / delta;
		} else {
			h = 4f + (color.r - color.g) / delta;
		}
		h *= 60f;
		// A hue just below red comes out negative, for example -30, and is wrapped to 330.
		if (h < 0f) {
			h += 360f;
		}
	}
}
