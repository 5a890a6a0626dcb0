/*
 * Supplies fixed interface labels and status messages in Portuguese, English, French or Spanish,
 * with one static getter per string, grouped by screen into regions. Each getter reads
 * GameSettings.LanguageSettingType at the moment of the call and switches over its four cases to
 * pick a literal. All getters except the loading label then replace a null or empty pick with
 * string.Empty and return the text upper-cased. No state is kept between calls, so the getters can
 * be called in any order, and a language change shows up the next time any label is requested. The
 * disconnection label is the one getter that builds its text from a runtime value,
 * GameContext.disconnects, instead of returning a fixed literal.
 */
using UnityEngine;

public static partial class Languages
{
    #region Main Menu

    //Loading
    public static string LoadingText_Return()
    {
        // The null start lets a language value that matches none of the four cases fall through
        // untouched. This getter has no later guard, so in that case null reaches the caller.
        // Matched text also keeps its written case, e.g. "Carregando" rather than "CARREGANDO".
        string text = null;

        // The switch has no default branch. The setting is read fresh on every call, so switching
        // language at runtime changes the next label fetched without any reset or cache to clear.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Carregando";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Loading";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Chargement";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Cargando";
                break;
        }
        return text;
    }

    //Setting
    public static string SettingsText_Return()
    {
        // Null here marks "no language matched"; the guard below turns it into an empty string
        // before upper-casing.
        string text = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Ajustes";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Settings";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Parametres";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Ajustes";
                break;
        }
        // After this step text is never null, so the ToUpper call below cannot throw a
        // NullReferenceException; an unmatched language yields an empty label instead.
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // ToUpper with no arguments applies the current culture's casing rules, so the exact
        // capitals follow the device culture. Under ordinary rules "Parametres" becomes
        // "PARAMETRES" and "Ajustes" becomes "AJUSTES".
        return text.ToUpper();
    }
    internal static string TooManyDisconnections()
    {
        // Stays null, and GameContext.disconnects is never read, when the language matches no
        // case.
        string text = null;

        // Every branch builds "(" + count + word + ")", with the closing parenthesis inside the
        // word literal. The count is turned into text by string concatenation.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                // The ternary picks the singular word when disconnects is 1 or less, which
                // includes 0 and any negative value, and the plural otherwise: 0 gives "(0
                // Abandono)", 1 gives "(1 Abandono)", 3 gives "(3 Abandonos)".
                text = "(" + (GameContext.disconnects <= 1 ? GameContext.disconnects + " Abandono)" : GameContext.disconnects + " Abandonos)");
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "(" + (GameContext.disconnects <= 1 ? GameContext.disconnects + " Quit)" : GameContext.disconnects + " Quit)");
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                // French uses the same threshold: 1 yields "(1 Decrocheur)" and 2 yields "(2
                // Decrocheurs)", which is upper-cased below to "(2 DECROCHEURS)".
                text = "(" + (GameContext.disconnects <= 1 ? GameContext.disconnects + " Decrocheur)" : GameContext.disconnects + " Decrocheurs)");
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "(" + (GameContext.disconnects <= 1 ? GameContext.disconnects + " Abandono)" : GameContext.disconnects + " Abandonos)");
                break;
        }
        // An unmatched language produces an empty string here, not "()" with a number.
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // Digits and parentheses are unaffected by ToUpper, so only the word changes: "(3
        // Abandonos)" comes back as "(3 ABANDONOS)".
        return text.ToUpper();
    }
    //Ranking
    public static string RankingText_Return()
    {
        string text = null;

        // Portuguese and English share the literal "Ranking", but each language still needs its
        // own case. A missing case ends in an empty label, not in a fallback to another language.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Ranking";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Ranking";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Classement";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Clasificacion";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // French returns "CLASSEMENT" and Spanish "CLASIFICACION".
        return text.ToUpper();
    }

    //Avatar
    public static string AvatarText_Return()
    {
        string text = null;

        // The returned length varies by language: "PERSONAGEM" has 10 characters, while "AVATAR"
        // has 6.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Personagem";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Avatar";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Caractere";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Caracter";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Login With Facebook
    public static string LoginWithFacebookText_Return()
    {
        string text = null;

        // The French text is the longest here: "Connectez-vous avec Facebook" becomes
        // "CONNECTEZ-VOUS AVEC FACEBOOK", 28 characters, with the hyphen kept as is.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Entrar com Facebook";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Login With Facebook";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Connectez-vous avec Facebook";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Iniciar sesion con Facebook";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Login With Facebook Failed Database
    public static string LoginWithFacebookFailedDatabaseText_Return()
    {
        string text = null;

        // Each literal pairs a status word with a reason, separated by a colon. French puts a
        // space before the colon, which is kept: "Deconnecte : aucune reponse" returns "DECONNECTE
        // : AUCUNE REPONSE".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Deslogado: Base de dados sem resposta";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Logout: Unanswered Database";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Deconnecte : aucune reponse";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Desconectado: sin respuesta";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Logged With Facebook
    public static string LoggedWithFacebookText_Return()
    {
        string text = null;

        // The ":)" emoticon has no letters, so upper-casing leaves it intact: "Logged :)" returns
        // "LOGGED :)" and "Sesion iniciada :)" returns "SESION INICIADA :)".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Logado :)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Logged :)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Session demarree :)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Sesion iniciada :)";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    //Exit
    public static string ExitText_Return()
    {
        string text = null;

        // A single word per language: "Sair", "Exit", "Quitter" and "Salir" come back as "SAIR",
        // "EXIT", "QUITTER" and "SALIR".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Sair";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Exit";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Quitter";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Salir";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Play Game
    public static string PlayGameText_Return()
    {
        string text = null;

        // Inner spaces survive upper-casing, so French returns "JOUER AU JEU" and Spanish "JUGAR
        // EL JUEGO", while Portuguese returns one word, "JOGAR".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Jogar";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Play Game";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Jouer au jeu";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Jugar el juego";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Pos
    public static string PosText_Return()
    {
        string text = null;

        // All four cases assign the same "Pos". The switch still gates the result, so an unmatched
        // language gives an empty string rather than "POS".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Pos";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Pos";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Pos";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Pos";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Name
    public static string NameText_Return()
    {
        string text = null;

        // French uses "Prenom", so the label there returns "PRENOM" while Portuguese returns
        // "NOME".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Nome";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Name";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Prenom";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Nombre";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Rounds
    public static string RoundsText_Return()
    {
        string text = null;

        // The results are "PARTIDAS", "ROUNDS", "RONDES" and "RONDAS", depending on the setting
        // read at call time.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Partidas";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Rounds";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Rondes";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Rondas";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Wins
    public static string WinsText_Return()
    {
        string text = null;

        // Portuguese "Venceu" returns "VENCEU", and the two-word French "A gagne" returns "A
        // GAGNE" with its space.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Venceu";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Won";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "A gagne";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Won";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    #endregion

    #region Mode Select
    //Level
    public static string LevelText_Return()
    {
        string text = null;

        // Portuguese and English both return "LEVEL"; French returns "NIVEAU" and Spanish "NIVEL".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Level";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Level";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Niveau";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Nivel";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Points
    public static string PointsText_Return()
    {
        string text = null;

        // English and French share "Points", so both return "POINTS", while Spanish returns
        // "PUNTOS".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Pontos";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Points";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Points";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Puntos";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Are You Sure?
    public static string AreYouSureText_Return()
    {
        string text = null;

        // The question marks are part of each literal. The Spanish opening "¿" has no case and is
        // kept, so "¿Estas seguro?" returns "¿ESTAS SEGURO?".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Tem Certeza?";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Are you sure?";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Etes-vous sur?";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "¿Estas seguro?";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Confirm
    public static string ConfirmText_Return()
    {
        string text = null;

        // Portuguese and Spanish share "Confirmar". The result is "CONFIRMAR" in both, "CONFIRM"
        // in English and "CONFIRMER" in French.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Confirmar";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Confirm";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Confirmer";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Confirmar";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Cancel
    public static string CancelText_Return()
    {
        string text = null;

        // Portuguese and Spanish both assign "Cancelar", so those two settings return the same
        // "CANCELAR".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Cancelar";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Cancel";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Annuler";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Cancelar";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    #endregion

    #region Panel Rooms
    //Local
    public static string LocalText_Return()
    {
        string text = null;

        // The parenthesised part is in each literal, so "Local (Treino)" returns "LOCAL (TREINO)".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Local (Treino)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Local (Practice)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Local (Pratique)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Local (Practica)";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Multiplayer
    public static string MultiplayerText_Return()
    {
        string text = null;

        // Literals differ in capitalisation, with French "Multijoueur (competitif)" all lower
        // after the first letter, but upper-casing evens this out to "MULTIJOUEUR (COMPETITIF)".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Multijogador (Competitivo)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Multiplayer (Competitive)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Multijoueur (competitif)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Multijugador (Competitivo)";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Select Mode
    public static string SelectModeText_Return()
    {
        string text = null;

        // Portuguese returns "SELECIONE O MODO" and French "SELECTIONNEZ LE MODE".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Selecione o Modo";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Select Mode";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Selectionnez le mode";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Seleccionar modo";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Game Type
    public static string SelectGameText_Return()
    {
        string text = null;

        // Spanish returns "SELECCIONA UN JUEGO" and English "SELECT GAME".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Selecione o Jogo";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Select Game";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Selectionnez le jeu";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Selecciona un juego";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Add Room
    public static string AddRoomText_Return()
    {
        string text = null;

        // English "Add room" comes back as "ADD ROOM", and Portuguese "Add Sala" as "ADD SALA".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Add Sala";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Add room";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Ajo selle";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Ana sala";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Find Room
    public static string FindRoomText_Return()
    {
        string text = null;

        // Portuguese returns "PROCURAR SALA" and French "TROUVER UNE SALLE".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Procurar Sala";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Find room";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Trouver une salle";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Encontrar sala";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Create Room
    public static string CreateRoomText_Return()
    {
        string text = null;

        // After upper-casing, this getter and CreateRoomCreateText_Return return identical strings
        // in every language, even though "Criar Sala" and "Criar sala" differ in their literals;
        // both give "CRIAR SALA".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Criar Sala";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Create Room";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Creer une salle";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Crear sala";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //RoomName
    public static string RoomNameCreateText_Return()
    {
        string text = null;

        // Each literal ends in "::" followed by one space, and upper-casing does not trim it.
        // "Room name:: " comes back as "ROOM NAME:: ", 12 characters including the trailing space.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Nome da Sala:: ";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Room name:: ";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Nom de la salle:: ";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Nombre de la sala:: ";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //MaxPlayers
    public static string MaxPlayersCreateText_Return()
    {
        string text = null;

        // The period, plus sign and trailing space are untouched by ToUpper: "Max. Jogadores +
        // voce:: " returns "MAX. JOGADORES + VOCE:: ".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Max. Jogadores + voce:: ";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Max Players + you:: ";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Le max de joueurs + tu:: ";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Jugadores max + Usted:: ";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Map
    public static string MapCreateText_Return()
    {
        string text = null;

        // Portuguese and Spanish share "Mapa:: ". MapFindText_Return gives the same words without
        // the ":: " suffix, so the two getters are not interchangeable.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Mapa:: ";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Map:: ";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Carte:: ";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Mapa:: ";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Password
    public static string PasswordCreateText_Return()
    {
        string text = null;

        // The suffix sits after words of very different lengths: "Pass:: " returns "PASS:: " and
        // "Mot de passe:: " returns "MOT DE PASSE:: ".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Senha:: ";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Pass:: ";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Mot de passe:: ";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Contras:: ";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Swipe To Change
    public static string SwipeToChangeCreateText_Return()
    {
        string text = null;

        // Portuguese returns "ARRASTE PARA MUDAR" and Spanish "DESLIZAR PARA CAMBIAR".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Arraste para mudar";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Swipe To Change";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Glisser pour changer";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Deslizar para cambiar";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Create Room
    public static string CreateRoomCreateText_Return()
    {
        string text = null;

        // After upper-casing, this result is the same as CreateRoomText_Return's for every
        // language, e.g. "CREATE ROOM" in English.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Criar sala";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Create room";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Creer une salle";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Crear sala";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }

    #endregion

    #region Limbo

    //RoomName
    public static string RoomNameFindText_Return()
    {
        string text = null;

        // The words match RoomNameCreateText_Return, but without its ":: " suffix: French returns
        // "NOM DE LA SALLE" here versus "NOM DE LA SALLE:: " there.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Nome da Sala";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Room name";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Nom de la salle";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Nombre de la sala";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Players
    public static string PlayersFindText_Return()
    {
        string text = null;

        // Portuguese and Spanish both return "JOGADORES" and "JUGADORES" respectively, French
        // "JOUEURS".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Jogadores";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Players";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Joueurs";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Jugadores";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Map
    public static string MapFindText_Return()
    {
        string text = null;

        // Unlike MapCreateText_Return, these literals carry no suffix, so English returns just
        // "MAP".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Mapa";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Map";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Carte";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Mapa";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Ping
    public static string PingFindText_Return()
    {
        string text = null;

        // Portuguese assigns "Ping" and returns "PING". The other three languages share the
        // abbreviation "Lat.", whose period survives as "LAT.".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Ping";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Lat.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Lat.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Lat.";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Join
    public static string JoinFindText_Return()
    {
        string text = null;

        // Abbreviated labels keep their periods where present: "Ent." returns "ENT.", "Uni."
        // returns "UNI.", while English "Join" has none and returns "JOIN".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Ent.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Join";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Join.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Uni.";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Select Room
    public static string SelectRoomText_Return()
    {
        string text = null;

        // French returns "SELECTIONNEZ SALLE" and Portuguese "SELECIONAR SALA".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Selecionar Sala";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Select Room";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Selectionnez Salle";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Seleccionar Sala";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    #endregion

    #region Facebook


    //Loading your profile
    public static string LoadingYourProfileText_Return()
    {
        string text = null;

        // This getter guards and upper-cases, unlike LoadingText_Return: "Cargando tu perfil"
        // returns "CARGANDO TU PERFIL", and an unmatched language gives an empty string, not null.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Carregando seu perfil";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Loading your profile";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Chargement de votre profil";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Cargando tu perfil";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Login Cancelled
    public static string LoginCancelledText_Return()
    {
        string text = null;

        // Portuguese and Spanish share "Login Cancelado", which comes back as "LOGIN CANCELADO".
        // French returns "CONNEXION ANNULEE".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Login Cancelado";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Login Cancelled";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Connexion annulee";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Login Cancelado";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Checking our Database, please wait...
    public static string CheckingOurDatabaseText_Return()
    {
        string text = null;

        // The trailing "..." is part of each literal and passes through upper-casing, e.g.
        // "CHECKING OUR DATABASE, PLEASE WAIT...".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Checando nossos dados, por favor aguarde...";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Checking our Database, please wait...";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Verification de notre base de donnees, veuillez patienter...";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Verificando nuestra base de datos, por favor espere ...";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Registering your user
    public static string RegisteringUserText_Return()
    {
        string text = null;

        // English returns "REGISTERING YOUR USER" and French "ENREGISTREMENT DE VOTRE
        // UTILISATEUR".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Registrando seu usuario";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Registering your user";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Enregistrement de votre utilisateur";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Registrando a su usuario";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //User registred
    public static string UserRegistredText_Return()
    {
        string text = null;

        // The ":)" suffix in every language comes back unchanged, e.g. "USUARIO REGISTRADO :)".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Usuario Registrado :)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "User registered :)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Utilisateur enregistre :)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Usuario registrado :)";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //You can change your name or confirm if you like :)
    public static string YouCanChangeYourNameText_Return()
    {
        string text = null;

        // The English, French and Spanish literals are already in capitals, so ToUpper leaves them
        // as written. Only the Portuguese "Voce pode mudar..." is actually changed by it.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Voce pode mudar o seu nome ou confirmar se gostou :)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "YOU CAN CHANGE YOUR NAME OR CONFIRM IF YOU LIKE :)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "VOUS POUVEZ CHANGER VOTRE NOM OU CONFIRMER SI VOUS AIMEZ";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "PUEDES CAMBIAR TU NOMBRE O CONFIRMAR SI TE GUSTA";
                break;
        }
        // An unmatched language still ends up as an empty string, the same as in every other
        // guarded getter.
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //name is already in use :(
    public static string NameIsAlreadyInUseText_Return()
    {
        string text = null;

        // Portuguese and English end in ":(", which has no letters and is kept: "Name is already
        // in use :(" returns "NAME IS ALREADY IN USE :(".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Nome esta sendo usado :(";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Name is already in use :(";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Le nom est deja utilise";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "El nombre ya esta en uso";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Updating your new name
    public static string UpdatingYourNewNameText_Return()
    {
        string text = null;

        // Portuguese returns "ATUALIZANDO SEU NOME", and French returns "MISE A JOUR DE VOTRE
        // NOUVEAU NOM".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Atualizando seu nome";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Updating your new name";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Mise a jour de votre nouveau nom";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Actualizando tu nuevo nombre";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        return text.ToUpper();
    }
    //Name updated
    public static string NameUpdatedText_Return()
    {
        string text = null;

        // English returns "NAME UPDATED :)", while French "Nom mis a jour" comes back as "NOM MIS
        // A JOUR".
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                text = "Nome atualizado :)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                text = "Name updated :)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                text = "Nom mis a jour";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                text = "Nombre actualizado";
                break;
        }
        if (string.IsNullOrEmpty(text))
        {
            text = string.Empty;
        }
        // Like every guarded getter, this returns a new upper-cased string on each call. Nothing
        // is stored, so the language setting is re-read the next time.
        return text.ToUpper();
    }



    #endregion

}
