/*
 * Maps the current GameSettings.LanguageSettingType to a fixed tutorial caption for the main menu,
 * the play and multiplayer popup and the ranking popup, in Portuguese, English, French and
 * SPAINISH. Each method reads the language setting when it is called and picks one literal through
 * a switch. A language outside the four cases becomes an empty string, and the result is
 * uppercased before it is returned. No state is kept between calls, so the methods can be called
 * in any order, and a change to the setting shows up in the very next string returned. Some
 * captions carry inline color tags, which the uppercasing also changes.
 */
using UnityEngine;

public static partial class Languages
{
    /// <summary>
    /// Returns the opening caption of the tutorial. Every method here follows the same steps: a
    /// null local, a switch on the language, a null-to-empty guard, then ToUpper. For ENGLISH the
    /// caller gets the literal below unchanged, since it is already uppercase.
    /// </summary>
    public static string TutorialWeWillShowAllFeaturesText_Return()
    {
        // Starts as null so that the guard after the switch can detect a language value that
        // matched none of the cases.
        string result = null;
        // Read fresh on each call rather than cached. There is no default branch, so any enum
        // value other than these four leaves result null.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                // This Portuguese literal is written without diacritics, so uppercasing has no
                // accented lowercase letters to convert.
                result = "MOSTRAREMOS PARA VOCE AS CARACTERISTICAS DELE AGORA :)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "WE WILL SHOW TO YOU THE FEATURES OF OUR GAME NOW :)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "NOUS VOUS MONTRERONS LES CARACTERISTIQUES DE NOTRE JEU MAINTENANT :)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                // Accented capitals such as Í pass through ToUpper unchanged, so the returned text
                // matches this literal.
                result = "LE MOSTRAREMOS LAS CARACTERÍSTICAS DE NUESTRO JUEGO AHORA :)";
                break;
        }
        // Without this guard, the ToUpper call below would throw a NullReferenceException whenever
        // the language falls outside the four cases. With it, the method returns an empty string
        // instead.
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        // ToUpper with no arguments uses the current culture's casing rules. On these all-capital
        // literals it changes nothing; it matters only for lowercase characters, such as those
        // inside markup tags.
        return result.ToUpper();
    }

    /// <summary>
    /// Caption pointing at the play button. It uses the same lookup and empty-string fallback as
    /// the opening caption, and none of its four texts contains markup.
    /// </summary>
    public static string TutorialToPlayText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "PARA JOGAR, VOCE PRECISA TOCAR NESSE BOTAO";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "TO PLAY, YOU NEED TO TOUCH IN THAT BUTTON";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "POUR JOUER, VOUS DEVEZ TOUCHER CE BOUTON";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "PARA JUGAR, NECESITAS TOCAR EN ESE BOTON";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        // Because the literals above are already in capitals, this returns the chosen literal as
        // is; the ENGLISH branch yields TO PLAY, YOU NEED TO TOUCH IN THAT BUTTON unchanged.
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the settings-adjust button. An unmatched language value yields an empty string,
    /// which a caller would show as blank text rather than get an error.
    /// </summary>
    public static string TutorialToAdjustText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "PARA AJUSTAR SEU JOGO, TOQUE NESTE BOTAO";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "TO ADJUST YOUR GAME, TOUCH IN THIS BUTTON";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "POUR AJUSTER VOTRE JEU, TOUCHEZ CE BOUTON";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "PARA AJUSTAR SU JUEGO, TOQUE ESTE BOTON";
                break;
        }
        // A null result only arises from an unmatched language. None of the four literals is
        // empty, so the empty half of the check never fires for them.
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the avatar button, with a color-tagged note that the button is only available
    /// after login. Because ToUpper runs on the whole string, the returned text contains
    /// &lt;#00FF48&gt; and &lt;/COLOR&gt; rather than the lowercase tags written here.
    /// </summary>
    public static string TutorialToAvatarText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                // The tagged part uses the same green color value in all four languages; only the
                // text between the tags differs.
                result = "PARA CUSTOMIZAR SEU AVATAR, TOQUE AQUI (<#00ff48>ESSE BOTAO VAI ESTAR DISPONIVEL QUANDO VOCE ESTIVER LOGADO</color>)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "TO CUSTOMIZE YOUR AVATAR, TOUCH HERE (<#00ff48>THIS BUTTON WILL BE AVAILABLE WHEN YOU LOGGED IN</color>)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "POUR PERSONNALISER VOTRE AVATAR, TOUCHEZ ICI (<#00ff48>CE BOUTON SERA DISPONIBLE LORSQUE VOUS VOUS CONNECTEZ</color>)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "PARA PERSONALIZAR TU AVATAR, TOCA AQUI (<#00ff48>ESTE BOTON ESTARA DISPONIBLE CUANDO INICIO SESION</color>)";
                break;
        }
        // This null-to-empty step must stay before the ToUpper call. Reversing the order would
        // dereference null for an unmatched language.
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        // Here the uppercasing does change the output: for ENGLISH, (<#00ff48>THIS BUTTON ...
        // LOGGED IN</color>) comes back as (<#00FF48>THIS BUTTON ... LOGGED IN</COLOR>).
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the ranking button. Every branch is a plain uppercase literal, so the result
    /// equals the chosen literal exactly.
    /// </summary>
    public static string TutorialToRankingText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "PARA VER A CLASSIFICACAO, TOQUE AQUI";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "TO SEE THE RANKING, TOUCH HERE";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "POUR VOIR LE CLASSEMENT, TOUCHEZ ICI";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "PARA VER EL RANKING, TOQUE AQUI";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        // Trace for a language outside the four cases: result is null after the switch, the guard
        // sets it to an empty string, and ToUpper returns that empty string.
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the Facebook login button. The text only names the service; nothing here
    /// performs or checks a login.
    /// </summary>
    public static string TutorialToFacebookText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "PARA ENTRAR COM O FACEBOOK, TOQUE AQUI";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "TO LOGIN WITH FACEBOOK, TOUCH HERE";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "POUR VOUS CONNECTER AVEC FACEBOOK, TOUCHEZ ICI";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "PARA INICIAR SESION CON FACEBOOK, TOQUE AQUI";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the avatar progress display, with a green-tagged hint to touch it for details.
    /// As with the avatar button caption, the tags come back uppercased, so a renderer receives
    /// &lt;#00FF48&gt; ... &lt;/COLOR&gt;.
    /// </summary>
    public static string TutorialToAvatarProgressText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "ESSE E O PROGRESSO DO SEU AVATAR, VAI ESTAR DISPONIVEL QUANDO VOCE ESTIVER LOGADO (<#00ff48>TOQUE AQUI PARA VER DETALHES DO SEU AVATAR</color>)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "THIS IS YOUR AVATAR PROGRESS, WILL BE AVAILABLE WHEN YOU IS LOGGED IN (<#00ff48>TOUCH HERE TO SEE DETAILS OF YOUR AVATAR</color>)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                // The French literal includes the accented capital Ê, which uppercasing leaves as
                // it is.
                result = "CECI EST VOTRE PROGRES AVATAR, SERA DISPONIBLE LORSQUE VOUS ÊTES CONNECTE (<#00ff48>TOUCHEZ ICI POUR VOIR LES DETAILS DE VOTRE AVATAR</color>)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "ESTE ES SU PROGRESO AVATAR, ESTARA DISPONIBLE CUANDO HAYA INICIADO SESION (<#00ff48>CONTACTE AQUI PARA VER LOS DETALLES DE SU AVATAR</color>)";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        // Only letter case changes here: the parentheses and tag structure stay intact, while the
        // tag content becomes #00FF48 and COLOR.
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the tips button. Each language ends in the same ;) suffix, which ToUpper leaves
    /// alone because it has no letters.
    /// </summary>
    public static string TutorialTipsText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "ESTE BOTAO TEM DICAS, VOCE VAI VER ELE EM VARIAS PARTES DO JOGO, EM CASO DE DUVIDAS CONSULTE ELE ;)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "THIS BUTTON HAS TIPS, YOU WILL SEE IT IN SEVERAL PARTS OF THE GAME, IF YOU DOUBT ASK IT ;)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "CE BOUTON A DES CONSEILS, VOUS LE VERREZ DANS PLUSIEURS PARTIES DU JEU, SI VOUS AVEZ UN DOUTE ;)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "ESTE BOTON TIENE CONSEJOS, LO VERAS EN VARIAS PIEZAS DEL JUEGO, SI NO LO PREGUNTAS ;)";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the send-a-message button. The four literals differ in length and ending, so
    /// callers sizing a text box should not assume a common length across languages.
    /// </summary>
    public static string TutorialTalkWithUSText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "TOQUE AQUI PARA MANDAR UMA MENSAGEM PARA NOS, SEJA DE ALGO ERRADO OU ALGO PARA MELHORAR, PRECISAMOS DE VOCE :)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "TOUCH HERE TO SEND A MESSAGE TO US, BE SOMETHING WRONG OR SOMETHING TO IMPROVE, WE NEED YOU YOU :)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "TOUCHEZ ICI POUR NOUS ENVOYER UN MESSAGE, SOYEZ QUELQUE CHOSE OU QUELQUE CHOSE A AMELIORER, NOUS AVONS BESOIN DE VOUS";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                // This literal holds two spaces before the closing :), and the method returns it
                // without trimming or collapsing whitespace.
                result = "CONTACTE AQUI PARA ENVIAR UN MENSAJE A NOSOTROS, ALGO MALO O ALGO PARA MEJORAR, NOSOTROS NECESITAMOS  :)";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the exit button. The :P suffix already uses a capital P, so ToUpper returns it
    /// unchanged.
    /// </summary>
    public static string TutorialToExitGameText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "PARA SAIR DO JOGO, TOQUE AQUI (MAS NOS NUNCA VAMOS QUERER ISSO :P)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "TO EXIT THE GAME, TOUCH HERE (BUT WE NEVER WANT IT :P)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "POUR QUITTER LE JEU, TOUCHEZ ICI (MAIS NOUS NE LE SOUHAITONS JAMAIS :P)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "PARA SALIR DEL JUEGO, TOQUE AQUÍ (PERO NUNCA LO QUEREMOS :P)";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// First caption about the play popup. When it is shown depends on the caller, since each
    /// method here is independent and keeps no state.
    /// </summary>
    public static string TutorialPlayGameThisIsYourPopupPlayText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "ESSE E O SEU POPUP DE JOGAR";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "THIS IS YOUR WINDOW OF TO PLAY";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "CECI EST VOTRE FENETRE DE JOUER";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "ESTA ES TU VENTANA PARA JUGAR";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption introducing the local and multiplayer options. The Portuguese text writes the count
    /// as the digit 2 while the others spell it out; ToUpper leaves digits unchanged.
    /// </summary>
    public static string TutorialPlayGameThereisTwoOptionsLocalAndMultiplayerText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "HA 2 OPCOES, LOCAL E MULTIJOGADOR (USE O LOCAL PARA TREINAR)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "THERE IS TWO OPTIONS LOCAL AND MULTIPLAYER (USE THE LOCAL TO PRACTICE)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "IL YA DEUX OPTIONS LOCALES ET MULTIJOUEUR (UTILISER LE LOCAL POUR PRATIQUER)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "HAY DOS OPCIONES LOCALES Y MULTIJUGADOR (UTILIZAR EL LOCAL PARA PRACTICAR)";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption prompting a touch on the multiplayer option. The apostrophe in the English text is
    /// kept as is.
    /// </summary>
    public static string TutorialPlayGameSoNowLetsToTouchOnMultiplayerText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "AGORA VAMOS TOCAR NO MULTIJOGADOR";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "SO NOW LET'S TO TOUCH ON MULTIPLAYER";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "DONC NOUS PERMETTONS DE TOUCHER LE MULTIJOUEUR";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "ASI QUE AHORA PERMITEN TOCAR EN MULTIJUGADOR";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// First of three master-server captions, named with no suffix, 2 and 3. Each is looked up on
    /// its own, and none depends on another having been called first.
    /// </summary>
    public static string TutorialPlayGameThisIsMasterServerText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "AQUI FICA O SERVIDOR MESTRE ONDE NOS AJUDAMOS VOCES A ENCONTRAREM UNS AOS OUTROS PARA SE DIVERTIREM";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "HERE IS THE MASTER SERVER WHERE WE HELP YOU TO FIND ONE TO OTHERS TO HAVE FUN";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "VOICI LE SERVEUR MAITRE O WH NOUS VOUS AIDONS A TROUVER UN AUTRE AUX AUTRES POUR S'AMUSER";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "AQUI ESTA EL SERVIDOR PRINCIPAL DONDE LE AYUDAMOS A ENCONTRAR UNO A OTROS PARA DIVERTIRSE";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Second master-server caption, about the automatic connection attempt and touching the flag
    /// if it fails. It only returns text and does not start or retry any connection.
    /// </summary>
    public static string TutorialPlayGameThisIsMasterServer2Text_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "SEU JOGO VAI TENTAR SE CONECTAR SOZINHO A ELE, EM CASO DE FALHA VERIFIQUE SUA INTERNET E TOQUE NA BANDEIRA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "YOUR GAME WILL TRY TO CONNECT YOURSELF ALONE, IF YOU FAIL, CHECK YOUR INTERNET AND TOUCH THE FLAG";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "VOTRE JEU TENTERA DE SE CONNECTER SEUL, SI VOUS ECHOUEZ, VERIFIEZ VOTRE INTERNET ET TOUCHEZ LE DRAPEAU";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "TU JUEGO TRATARA DE CONECTARTE SOLO, SI ERES FALLO, COMPRUEBA TU INTERNET Y TOCA LA BANDERA";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Third master-server caption, about dragging on the flag to change region. Like the other
    /// two, it has no markup.
    /// </summary>
    public static string TutorialPlayGameThisIsMasterServer3Text_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                // This literal has a double space after MESTRE. The returned string keeps it,
                // since nothing here normalizes whitespace.
                result = "PARA TROCAR A REGIAO DO SERVIDOR MESTRE  AFIM DE DIMINUIR A LATENCIA, APENAS ARRASTE O DEDO NA BANDEIRA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "TO CHANGE THE MASTER SERVER REGION TO DECREASE LATENCY, JUST DRAG THE FINGER ON THE FLAG";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "POUR MODIFIER LA REGION DU SERVEUR MAITRE POUR DIMINUER LA LATENCE, FAITES GLISSER LE DOIGT SUR LE DRAPEAU";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "PARA CAMBIAR LA REGION DEL SERVIDOR MAESTRO PARA DISMINUIR LA LATENCIA, SIMPLEMENTE ARROJAR EL DEDO EN LA BANDERA";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption inviting a touch on the add-room button. It returns text only and does not open or
    /// create anything.
    /// </summary>
    public static string TutorialPlayGameHowToCreateAGameText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "NOS VAMOS MOSTRAR COMO CRIAR UM JOGO, TOCANDO EM ADD SALA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "WE WILL SHOW TO HOW TO CREATE A GAME, TOUCHING ON ADD ROOM";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "NOUS ALLONS VOUS MONTRER COMMENT CREER UN JEU, EN TOUCHANT AJOUTER UNE CHAMBRE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "LE MOSTRAREMOS COMO CREAR UN JUEGO, TOCAR EN ANADIR SALA";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the room name. The method knows nothing of any name the user types.
    /// </summary>
    public static string TutorialPlayGameSetRoomNameText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "E AQUI VOCE PODE COLOCAR O NOME DA SUA SALA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "AND HERE YOU CAN SET THE NAME OF YOUR ROOM";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "ET ICI VOUS POUVEZ FIXER LE NOM DE VOTRE CHAMBRE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "Y AQUI PUEDES CONFIGURAR EL NOMBRE DE TU HABITACION";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for choosing the maximum number of players. No limit value appears in the text in
    /// any language.
    /// </summary>
    public static string TutorialPlayGameSetRoomPlayersText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "TOQUE AQUI PARA ESCOLHER O NUMERO MAXIMO DE JOGADORES";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "TOUCH HERE TO SET MAX PLAYERS";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "TOUCHEZ ICI POUR DEFINIR LES JOUEURS MAX";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "TOQUE AQUI PARA FIJAR JUGADORES MAXIMOS";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption telling the player to swipe to change the map. The same empty-string fallback
    /// applies when the language is unmatched.
    /// </summary>
    public static string TutorialPlayGameSwipeHereToChangeMapText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "ARRASTE O DEDO AQUI PARA TROCAR O MAPA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "SWIPE THE FINGER HERE TO CHANGE THE MAP";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "SWIPE LE DOIGT ICI POUR CHANGER LA CARTE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "PASAR EL DEDO AQUI PARA CAMBIAR EL MAPA";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the password option. The text only describes the choice and carries no password
    /// data.
    /// </summary>
    public static string TutorialPlayGameSetPasswordText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "TOQUE AQUI SE VOCE QUER COLOCAR UMA SENHA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "TOUCH HERE TO SET IF YOU WANT TO SET A PASSWORD";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "TOUCHEZ ICI POUR DEFINIR SI VOUS VOULEZ METTRE UN MOT DE PASSE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "CONTACTE AQUI PARA CONFIGURAR SI QUIERE CONFIGURAR UNA CONTRASENA";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the create-room button, which also mentions opening UDP port 25000. The port
    /// number is a literal inside each of the four strings, so a different port would need all four
    /// edited by hand. The digits and the colon pass through ToUpper unchanged.
    /// </summary>
    public static string TutorialPlayGameWhenEverythingIsReadyText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "E QUANDO TUDO ESTIVER PRONTO, VOCE PODE TOCAR AQUI PARA CRIAR A SALA. NOTE QUE SE VOCE ABRIR A PORTA UDP: 25000 NO SEU ROTEADOR VOCE PODE RECEBER CONEXOES MAIS FACIL";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "AND WHEN EVERYTHING IS READY, YOU CAN TOUCH HERE TO CREATE A ROOM. NOTE IF YOU OPEN THE PORT UDP: 25000 IN YOUR ROUTER YOU CAN RECEIVE CONNECTIONS MORE EASY";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "ET QUAND TOUT EST PRET, VOUS POUVEZ TOUCHER ICI POUR CREER UNE CHAMBRE. NOTE SI VOUS OUVREZ LE PORT UDP: 25000 DANS VOTRE ROUTEUR VOUS POUVEZ RECEVOIR DES CONNEXIONS PLUS FACILE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "Y CUANDO TODO ESTA LISTO, PUEDES TOCAR AQUI PARA CREAR UNA HABITACION. NOTA SI ABRE EL PUERTO UDP: 25000 EN SU ENRUTADOR PUEDE RECIBIR CONEXIONES MAS FACILES";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption leading into room search, naming the find-room button in each language.
    /// </summary>
    public static string TutorialPlayGameLetsSearchForARoomText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "ENTAO AGORA VAMOS VER COMO PROCURAR UMA SALA E SE CONECTAR, TOCANDO EM PROCURAR SALA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "SO NOW LET'S TO SEE HOW TO SEARCH FOR A ROOM AND CONNECT, TOUCHING ON FIND ROOM";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "MAINTENANT, VOYONS COMMENT RECHERCHER UNE CHAMBRE ET CONNEXION, TOUCHANT SUR LA CHAMBRE DE RECHERCHE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "ASI QUE VAMOS A VER COMO BUSCAR UNA HABITACION Y CONECTARLA, TOCAR ENCONTRAR HABITACION";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the connect button, explaining that green rooms are user-created and orange
    /// rooms are dedicated. The word for orange is wrapped in &lt;#fd8316&gt;...&lt;/color&gt;,
    /// which ToUpper turns into &lt;#FD8316&gt;...&lt;/COLOR&gt;, so the hex letters reach the
    /// caller in uppercase.
    /// </summary>
    public static string TutorialPlayGameToTryConnectToARoomText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "E PARA TENTAR SE CONECTAR, TOQUE NESSE BOTAO (SALAS NA COR VERDE SAO CRIADAS POR USUARIOS E NA COR <#fd8316>LARANJA</color> SAO DEDICADAS)";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "AND TO TRY CONNECT, TOUCH ON THIS BUTTON (ROOMS IN GREEN COLOR ARE CREATED BY USERS AND IN <#fd8316>ORANGE</color> COLOR ARE DEDICATED)";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "ET POUR ESSAYER CONNECTER, TOUCHEZ CE BOUTON (LES CHAMBRES EN COULEUR VERTE SONT CREEES PAR LES UTILISATEURS ET EN <#fd8316>ORANGE</color> COULEUR SONT DEDIEES)";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                // The SPAINISH literal has a space between the color tag and NARANJA, so that word
                // is returned with a leading space inside the colored span.
                result = "Y PARA INTENTAR CONECTAR, TOQUE EN ESTE BOTON (LAS HABITACIONES EN COLOR VERDE SON CREADAS POR LOS USUARIOS Y EN EL COLOR <#fd8316> NARANJA</color> SE DEDICAN)";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        // For FRENCH this yields ... EN <#FD8316>ORANGE</COLOR> COULEUR SONT DEDIEES), with only
        // the tag text changed from the literal.
        return result.ToUpper();
    }

    /// <summary>
    /// First caption of the ranking popup. Like the play popup caption, it is a plain literal with
    /// no tags.
    /// </summary>
    public static string TutorialRankingThisIsYourPopupRankingText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "ESSE E O SEU POPUP DE CLASSIFICACAO";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "THIS IS YOUR WINDOW OF RANKING";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "C'EST VOTRE FENETRE DE CLASSEMENT";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "ESTA ES SU VENTANA DE CLASIFICACION";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption saying that the best players can be seen. It supplies text only and reads no ranking
    /// data.
    /// </summary>
    public static string TutorialRankingYouCanSeeTheBestPlayersText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "VOCE PODE VER OS MELHORES JOGADORES DO NOSSO JOGO";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "YOU CAN SEE THE BEST'S PLAYERS OF OUR GAME";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "VOUS POUVEZ VOIR LES MEILLEURS JOUEURS DE NOTRE JEU";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "PUEDES VER LOS MEJORES JUGADORES DE NUESTRO JUEGO";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption for the player information shown in the ranking.
    /// </summary>
    public static string TutorialRankingThisIsThePlayerInformationsText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "ESSAS SAO AS INFORMACOES DO JOGADOR";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "THIS IS THE PLAYER INFORMATIONS";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "C'EST LES INFORMATIONS DU JOUEUR";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "ESTA ES LA INFORMACION DEL JUGADOR";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }

    /// <summary>
    /// Caption telling the player to touch an entry to see details. Unmatched languages again give
    /// an empty string rather than null.
    /// </summary>
    public static string TutorialRankingSeeDetailsOfPlayerText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "SE VOCE QUISER VER DETALHES, APENAS TOQUE NO JOGADOR";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "IF YOU WANT TO SEE DETAILS, YOU JUST NEED TO TOUCH ON THE PLAYER";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "SI VOUS VOULEZ VOIR LES DETAILS, VOUS AVEZ BESOIN DE TOUCHER LE JOUEUR";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "SI QUIERES VER DETALLES, SOLO NECESITAS TOCAR EN EL JUGADOR";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        // Returns the uppercased literal, which for SPAINISH is SI QUIERES VER DETALLES, SOLO
        // NECESITAS TOCAR EN EL JUGADOR exactly as written.
        return result.ToUpper();
    }

    /// <summary>
    /// Last ranking caption, describing the player details view. It reads
    /// GameSettings.LanguageSettingType like every other method here, so it matches the language of
    /// captions fetched just before it unless the setting changed in between.
    /// </summary>
    public static string TutorialRankingThisIsThePlayerDetailsText_Return()
    {
        string result = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                result = "ESSES SAO OS DETALHES DO JOGADOR, VOCE PODE VER TODAS AS INFORMACOES DO JOGADOR ATUAL";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                result = "THIS IS THE DETAILS OF PLAYER, YOU CAN SEE ALL INFORMATIONS OF CURRENT PLAYER";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                result = "C'EST LES DETAILS DU JOUEUR, VOUS POUVEZ VOIR TOUTES LES INFORMATIONS DU JOUEUR ACTUEL";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                result = "ESTOS SON LOS DETALLES DEL JUGADOR, PUEDES VER TODAS LAS INFORMACIONES DEL JUGADOR ACTUAL";
                break;
        }
        if (string.IsNullOrEmpty(result))
        {
            result = string.Empty;
        }
        return result.ToUpper();
    }
}
