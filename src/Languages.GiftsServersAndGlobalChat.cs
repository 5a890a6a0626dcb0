/*
 * Supplies upper-case UI strings in the player's language for gift redemption, advertisement
 * rewards, server lists, room alerts and global chat messages. Every method reads
 * GameSettings.LanguageSettingType at call time, picks one of four hard-coded translations in a
 * switch, substitutes an empty string when the setting matches none of the four cases, and
 * upper-cases the result. Nothing is cached, so a language change shows up on the next call, but a
 * caller that stored an earlier result must fetch it again to refresh it. The methods share no
 * state, so no call order is required.
 */
using UnityEngine;

public static partial class Languages
{
    /// <summary>
    /// 'Reedem Reward'
    /// </summary>
    public static string ReedemRewardText_Return()
    {
        // Starts as null so that a language with no case below ends up at the empty-string guard.
        string text = null;
        // The setting is read on every call rather than cached, so the result always follows the
        // language selected most recently.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "RESGATAR PRESENTE";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "REDEEM GIFT";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "ECHANGER UN CADEAU";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "CANJEAR REGALO";
                break;
        }
        // Text is still null only when the language matches none of the four cases; without this
        // guard the ToUpper call below would throw a NullReferenceException.
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // ToUpper uses the current culture's casing rules; these literals are already upper-case,
        // so here it changes nothing, but it also forces upper case on any lower-case text added
        // to a case later.
        return text.ToUpper();
    }

    /// <summary>
    /// 'See one ADVERTISEMENT'
    /// </summary>
    public static string SeeOneAdvertisementText_Return()
    {
        // Same null start, switch and empty-string guard as the reward text above; a fifth
        // language needs its own case here too, or this label comes back empty.
        string text = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "VER UMA PROPRAGANDA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "SEE ONE ADVERTISEMENT";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "VOIR UNE PUBLICITE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "VER UN ANUNCIO";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // For an unmatched language this returns "", so a bound label shows blank text rather than
        // falling back to English.
        return text.ToUpper();
    }

    /// <summary>
    /// 'Targeted daily limit'
    /// </summary>
    public static string SeeOneAdvertisementFailedText_Return()
    {
        string text = null;
        // Each of the four cases assigns its own literal; no case falls through to another
        // language's text.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "LIMITE DIARIO ATINGIDO";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "TARGETED DAILY LIMIT";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "LIMITE QUOTIDIENNE CIBLEE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                // The accented Í is already upper case, so the final ToUpper keeps it as written.
                text = "LÍMITE DIARIO OBJETIVO";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // An empty result stays empty after ToUpper, so callers get "" and never null.
        return text.ToUpper();
    }

    /// <summary>
    /// 'Buy a Gift'
    /// </summary>
    public static string BuyAGiftText_Return()
    {
        string text = null;
        // A new language added to the enum without a matching case here returns "" from this
        // method.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "COMPRAR UM PRESENTE";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "BUY A GIFT";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "ACHETER UN CADEAU";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "COMPRAR UN REGALO";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // Returning an upper-cased copy means the casing written in the literals is never what
        // reaches the screen.
        return text.ToUpper();
    }

    /// <summary>
    /// 'GIFTS'
    /// </summary>
    public static string UserGiftsText_Return()
    {
        string text = null;
        // Translations are picked only by the four enum values listed; any other value skips the
        // switch entirely.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "RECOMPENSAS";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "GIFTS";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "CADEAUX";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "REGALOS";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // Same empty-string fallback as the other methods in this file.
        return text.ToUpper();
    }

    /// <summary>
    /// 'WHEN YOU CREATE A ROOM IT MUST BE NECESSARY TO RELEASE THE DOOR'
    /// </summary>
    public static string UPDPortAlertMSGText_Return()
    {
        string text = null;
        // The port number 25000 and a TextMeshPro rich-text color tag are written into all four
        // literals, so changing the port means editing each translation separately.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                // The two \n sequences put a blank line before the closing question; the same
                // layout is repeated in every language.
                text = "QUANDO VOCE CRIA UMA SALA PODE SER NECESSARIO LIBERAR A PORTA <#00ff48>UDP: 25000</color> NO SEU ROTEADOR. CASO CONTRARIO, ALGUNS USUARIOS PODEM NAO CONSEGUIR SE CONECTAR A SUA SALA.\n\nDESEJA CONTINUAR?";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                // This literal mixes cases; ToUpper at the end turns "Otherwise, some USERS" into
                // "OTHERWISE, SOME USERS", so the casing written here never reaches the player.
                text = "WHEN YOU CREATE A ROOM IT MUST BE NECESSARY TO RELEASE THE DOOR <#00ff48>UDP: 25000 </color> ON YOUR ROUTER. Otherwise, some USERS MAY NOT BE CONNECTED TO YOUR ROOM.\n\nWISH TO CONTINUE?";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                // The lower-case French clauses, such as "souhaitez-vous continuer?", are
                // upper-cased at the end like the rest of the message.
                text = "LORSQUE VOUS CREEZ UNE PIECE, IL DOIT ETRE NECESSAIRE DE LIBERER LA PORTE <#00ff48>UDP: 25000</color> SUR VOTRE ROUTEUR. Dans le cas contraire, certains utilisateurs ne peuvent pas etre connectes a votre chambre.\n\nsouhaitez-vous continuer?";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "CUANDO PUEDE CREAR UNA SALA PUEDE SER NECESARIO LIBERAR LA PUERTA <#00ff48>UDP: 25000</color> EN SU ROTEADOR. CASO CONTRARIO, ALGUNOS USUARIOS PUEDEN NO CONSEGUIR SI CONECTAR SU SALA.\n\nDESEA CONTINUAR?";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // Upper-casing also changes the markup: "<#00ff48>" becomes "<#00FF48>" and "</color>"
        // becomes "</COLOR>".
        return text.ToUpper();
    }

    /// <summary>
    /// 'NO DEDICATED SERVER FOUND'
    /// </summary>
    public static string NoDedicatedServersFoundText_Return()
    {
        string text = null;
        // This method and the private-server one below differ only in one word per language; each
        // keeps its own four literals, so an edit to one is not reflected in the other.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "NENHUM SERVIDOR DEDICADO ENCONTRADO";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "NO DEDICATED SERVER FOUND";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "PAS DE SERVEUR DEDIE TROUVE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "NINGUN SERVIDOR DEDICADO ENCONTRADO";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // An unsupported language yields "", so a not-found panel bound to this shows no message.
        return text.ToUpper();
    }

    /// <summary>
    /// 'NO PRIVATE SERVER FOUND'
    /// </summary>
    public static string NoPrivateServersFoundText_Return()
    {
        string text = null;
        // Same switch shape as the dedicated-server text above, with PRIVADO, PRIVE and PRIVATE in
        // place of the dedicated forms.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "NENHUM SERVIDOR PRIVADO ENCONTRADO";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "NO PRIVATE SERVER FOUND";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "PAS DE SERVEUR PRIVE TROUVE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "NINGUN SERVIDOR PRIVADO ENCONTRADO";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    /// <summary>
    /// 'Back to menu? (Cancel you stay in the room watching the departure)'
    /// </summary>
    public static string WatchRoundAfterDeadText_Return()
    {
        string text = null;
        // Each translation holds a question plus a parenthetical in one literal; no line break is
        // inserted, so the label must wrap it.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "VOLTAR AO MENU? (CANCELAR VOCE FICA NA SALA ASSISTINDO A PARTIDA)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "BACK TO MENU? (CANCEL YOU STAY IN THE ROOM WATCHING THE DEPARTURE)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "RETOUR AU MENU? (ANNULEZ VOTRE SEJOUR DANS LA SALLE QUI REGARDE LE DEPART)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "VOLVER AL MENU? (CANCELAR USTED FICA EN LA SALA ASISTINANDO LA PARTIDA)";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // The final ToUpper leaves these already upper-case literals unchanged.
        return text.ToUpper();
    }

    /// <summary>
    /// 'For Multiplayer Mode, the player is dead'
    /// </summary>
    public static string MultiplayerPlayerDeadText_Return()
    {
        string text = null;
        // All four variants end with ":(", which ToUpper leaves as is because those characters
        // have no case.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "VOCE ESTA FORA :(";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "YOU'RE OUT :(";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "TU ES DEHORS :(";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "ESTAS FUERA :(";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    /// <summary>
    /// 'DEDICATED SERVERS'
    /// </summary>
    public static string DedicatedServersText_Return()
    {
        string text = null;
        // The Spanish and Portuguese cases assign identical literals; each case still holds its
        // own copy.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "SERVIDORES DEDICADOS";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "DEDICATED SERVERS";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "SERVEURS DEDIES";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "SERVIDORES DEDICADOS";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    /// <summary>
    /// 'PRIVATE SERVERS'
    /// </summary>
    public static string PrivatedServersText_Return()
    {
        string text = null;
        // Same four-way switch and fallback as the dedicated-server heading above.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "SERVIDORES PRIVADOS";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "PRIVATE SERVERS";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "SERVEURS PRIVES";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "SERVIDORES PRIVADOS";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    /// <summary>
    /// 'IS LOOKING FOR A MULTIPLAYER GAME'
    /// </summary>
    public static string GlobalChatMessagesIsLookingForAGameText_Return()
    {
        string text = null;
        // Each variant begins with a space and ends with a closing color tag that this string
        // never opens, so it only balances when appended directly after text that opens a color
        // tag; the leading space separates it from that text.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = " ESTA PROCURANDO UMA PARTIDA MULTIJOGADOR</color>";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = " IS LOOKING FOR A MULTIPLAYER GAME</color>";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = " RECHERCHE UN JEU MULTIJOUEUR</color>";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = " ESTA BUSCANDO UN JUEGO MULTIJUGADOR</color>";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    /// <summary>
    /// 'NEW PRIVATE ROOM DISPONIBLE WITH THE'
    /// </summary>
    public static string GlobalChatMessagesNewPrivateRoomAddedText_Return()
    {
        string text = null;
        // Unlike the looking-for-a-game text, these literals carry no leading or trailing space
        // and no tag, so anything joined to them must add its own spacing.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "NOVA SALA PRIVADA DISPONIVEL COM O";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "NEW PRIVATE ROOM DISPONIBLE WITH THE";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "NOUVELLE CHAMBRE PRIVEE DISPONIBLE AVEC LA";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "NUEVA SALA PRIVADA DISPONIBLE CON EL";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // An unmatched language returns "", which would leave only the joined text in a chat line
        // built from this.
        return text.ToUpper();
    }

    /// <summary>
    /// 'GET OUT OF SEARCH MULTIPLAYER GAME'
    /// </summary>
    public static string GlobalChatMessagesGetOutLookForAGameText_Return()
    {
        string text = null;
        // The four cases translate the same phrase independently; the French one keeps the English
        // word EXIT.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "SAIU DA PROCURA DE MULTIJOGADOR";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "GET OUT OF SEARCH MULTIPLAYER GAME";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "EXIT DE RECHERCHE JEU MULTIJOUEUR";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                // The accented Ú is already upper case and survives ToUpper unchanged.
                text = "SALIO DE LA BÚSQUEDA JUEGO MULTIJUGADOR";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    /// <summary>
    /// 'JOINED IN THE ROOM'
    /// </summary>
    public static string GlobalChatMessagesJoinedInTheRoomText_Return()
    {
        string text = null;
        // No leading or trailing space in any variant, matching the new-private-room text rather
        // than the looking-for-a-game text.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "ENTROU NA SALA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "JOINED IN THE ROOM";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "REJOINT DANS LA CHAMBRE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "UNIDO A LA SALA";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    /// <summary>
    /// 'MAP:'
    /// </summary>
    public static string GlobalChatMessagesMapText_Return()
    {
        string text = null;
        // Every variant ends with a colon and no space, so a map name appended after it needs its
        // own separating space.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "MAPA:";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "MAP:";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "CARTE:";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "MAPA:";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    /// <summary>
    /// 'GLOBAL CHAT'
    /// </summary>
    public static string GlobalChatText_Return()
    {
        string text = null;
        // Three of the four cases assign the same "CHAT GLOBAL" literal; only English differs.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "CHAT GLOBAL";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "GLOBAL CHAT";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "CHAT GLOBAL";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "CHAT GLOBAL";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    /// <summary>
    /// 'DEFAULT BATTLE'
    /// </summary>
    public static string DefaultBattleText_Return()
    {
        string text = null;
        // Each language assigns its own literal; none falls back to English.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "BATALHA PADRAO";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "DEFAULT BATTLE";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "BATAILLE PAR DEFAULT";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "BATALLA PREDETERMINADA";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    /// <summary>
    /// 'LOCAL MODE'
    /// </summary>
    public static string SinglePlayerTitleText_Return()
    {
        string text = null;
        // Portuguese and Spanish share "MODO LOCAL"; the final ToUpper leaves all four unchanged.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "MODO LOCAL";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "LOCAL MODE";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "MODE LOCAL";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "MODO LOCAL";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // As everywhere in this file, the result is never null: "" for an unsupported language,
        // otherwise the upper-cased translation.
        return text.ToUpper();
    }
}
