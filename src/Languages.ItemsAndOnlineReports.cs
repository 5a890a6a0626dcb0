/*
 * Returns the player-facing text for item and bomb descriptions, avatar and gas-mask entries, menu
 * labels, gift notices and multiplayer room messages, in the language held in
 * GameSettings.LanguageSettingType. Every method runs the same three steps. A switch picks a
 * literal for PORTUGUESE, ENGLISH, FRENCH or SPAINISH; any other setting leaves the result null,
 * which is then replaced by an empty string; finally the text is uppercased and returned. Nothing
 * is cached: each call reads the setting again, so a language change shows up on the next call
 * without any reset. The methods take no arguments and share no state besides that setting.
 */
using System;
using UnityEngine;

public static partial class Languages
{
    #region Characters

    /// <summary>
    /// Gives the push-bomb power-up description. Every language entry wraps the ten-round usage
    /// note in the same rich-text colour tag, opened before the note and closed with &lt;/color&gt;
    /// before the final parenthesis.
    /// </summary>
    public static string CharacterItemDescriptionPowerupPushBombText_Return()
    {
        // Null marks "no language matched". The check after the switch turns it into an empty
        // string, so callers never get null from this method.
        string result = null;

        // The setting is read fresh on every call, so switching language at runtime changes the
        // very next result.
        switch (GameSettings.LanguageSettingType)
        {
            // Each case assigns a literal and breaks. A setting with no case here leaves result
            // null, and there is no default branch that falls back to English.
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "COM ESTE ITEM VOCE VAI COMECAR AS PARTIDAS COM A HABILIDADE DE EMPURRAR TODAS AS BOMBAS (<#fe0173>UTLIZAVEL POR 10 PARTIDAS</color>)"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "WITH THIS ITEM YOU WILL START THE ROUNDS WITH SKILL TO PUSH THE BOMBS (<#fe0173>USABLE FOR 10 ROUNDS</color>)"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "AVEC CET ARTICLE, VOUS POURREZ COMMENCER LES ROUNDS AVEC COMPETENCE POUR POUSSER LES BOMBES (<#fe0173>UTILISABLE POUR 10 ROUNDS</color>)"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "CON ESTE ARTÍCULO INICIARAS LAS RONDAS CON HABILIDAD PARA EMPUJAR LAS BOMBAS (<#fe0173>USABLE POR 10 RONDAS</color>)"; break;
        }

        // None of the literals is empty, so only the unmatched-language path reaches this
        // assignment. Without it, the ToUpper call below would throw a NullReferenceException.
        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        // ToUpper with no arguments applies the current culture's casing rules to the whole
        // string, markup included. For example, '<#fe0173>' becomes '<#FE0173>' and '</color>'
        // becomes '</COLOR>', while words already in capitals are unchanged.
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the description of the item that blocks the confusion power-ups. It uses the same
    /// select, null fallback and uppercase steps as the push-bomb text, and the same colour-tagged
    /// ten-round note.
    /// </summary>
    public static string CharacterItemDescriptionPowerupIgnoreConfuseText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "COM ESTE ITEM VOCE NAO VAI SER AFETADO POR PODERES BIRUTA (<#fe0173>UTLIZAVEL POR 10 PARTIDAS</color>)"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "WITH THIS ITEM YOU WILL NOT AFFECT BY CRAZY POWERUPS (<#fe0173>USABLE FOR 10 ROUNDS</color>)"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "CET ARTICLE NE SERA PAS AFFECTE PAR DES POUVOIRS FOUILLANTS (<#fe0173>UTILISABLE POUR 10 ROUNDS</color>)"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "CON ESTE ARTÍCULO, NO PODRAS AFECTAR CON LOS PODERES LOCO (<#fe0173>USABLE POR 10 RONDAS</color>)"; break;
        }

        // An unmatched language returns an empty string here, not the English entry, so a missing
        // case shows up as blank text rather than a wrong language.
        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the description of the item that blocks flashbangs, also carrying the colour-tagged
    /// ten-round note in every language.
    /// </summary>
    public static string CharacterItemDescriptionPowerupIgnoreFlashbangText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "COM ESTE ITEM VOCE NAO VAI SER AFETADO GRANADAS DE LUZ (<#fe0173>UTLIZAVEL POR 10 PARTIDAS</color>)"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "WITH THIS ITEM YOU WILL NOT AFFECT BY FLASHBANGS (<#fe0173>USABLE FOR 10 ROUNDS</color>)"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "AVEC CET ARTICLE, VOUS NE SEREZ PAS AFFECTE PAR FLASHBANGS (<#fe0173>UTILISABLE POUR 10 ROUNDS</color>)"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "CON ESTE ARTÍCULO NO SE AFECTARA POR FLASHBANGS (<#fe0173>USABLE POR 10 RONDAS</color>)"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the shared placeholder for items without text of their own. Unlike the entries around
    /// it, these literals are mixed case, so the uppercase step is what changes them.
    /// </summary>
    public static string CharacterItemDescriptionNoDescriptionText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "Nenhuma descricao necessaria para este item"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "No description necessary to this item"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "Aucune description necessaire pour cet article"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "Ninguna descripcion necesaria para este artículo"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        // For example, the English 'No description necessary to this item' comes back as 'NO
        // DESCRIPTION NECESSARY TO THIS ITEM'. Accented letters such as the í in the Spanish entry
        // are uppercased by the current culture's rules.
        return result.ToUpper();
    }

    #endregion

    #region Bombs

    /// <summary>
    /// Gives the description of the standard bomb. It carries no markup, so the returned text is
    /// the literal with its few lowercase letters raised.
    /// </summary>
    public static string CharacterItemDescriptionBombsBombNormalText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            // This entry ends with ':p' in lowercase while the others end with ':P'. After the
            // uppercase step, all four languages return ':P'.
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "ESSA BOMBA EXPLODE APOS ALGUM TEMPO, NOS VAMOS MANTER O TEMPO SECRETO :p"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "THIS BOMB EXPLODE AFTER SOME TIME, WE WILL KEEP THE TIME SECRET :P"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "CETTE BOMBE EXPLOSERA APRES QUELQUE TEMPS, NOUS TENIRONS LE TEMPS SECRET :P"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "ESTA BOMBA EXPLOTARA DESPUES DE ALGÚN TIEMPO, MANTENDREMOS EL TIEMPO SECRETO :P"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the description of the remote-detonated bomb. It is plain text with no markup, already
    /// in capitals, so ToUpper returns it unchanged.
    /// </summary>
    public static string CharacterItemDescriptionBombsRemoteControledText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "ESSA BOMBA E ATIVADA POR UM CONTROLE REMOTO, VOCE VAI PARAR UM POUCO QUANDO ATIVAR A EXPLOSAO DE SUAS BOMBAS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "THIS BOMB IS ACTIVATED BY A REMOTE CONTROLLER, YOU WILL STOP A LITTLE BIT WHEN ACTIVATE THE EXPLOSION OF YOUR BOMBS"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "CETTE BOMBE EST ACTIVEE PAR UN CONTRÔLEUR A DISTANCE, VOUS ARRETEZ UN PEU QUAND L'ACTIVATION DE VOS BOMBES EST ACTIVEE"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "ESTA BOMBA ES ACTIVADA POR UN CONTROLADOR REMOTO, DETENDAS UN POCO AL ACTIVAR LA EXPLOSION DE TUS BOMBAS"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the description of the mine. The additional-item label is wrapped in the same colour
    /// tag used by the power-up descriptions.
    /// </summary>
    public static string CharacterItemDescriptionBombsMineText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            // The tag closes right after the label, so only that label is coloured; the rest of
            // the sentence, including the trailing parenthetical, is left outside the tag.
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "ESSA MINA (<#fe0173>ITEM ADICIONAL</color>) ATIVA AUTOMATICAMENTE QUANDO UM INIMIGO ENTRA NA ZONA DE ALCANCE (JAMAIS CHUTE ESSA MINA)"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "THIS MINE (<#fe0173>ADDITIONAL ITEM</color>) ACTIVATE AUTOMATICALLY WHEN A ENEMY ENTER IN RANGE ZONE (NEVER KICK THIS MINE)"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "CETTE MINE (<#fe0173>ARTICLE SUPPLEMENTAIRE</color>) S'ACTIVER AUTOMATIQUEMENT LORSQU'UN ENNEMIS ENTREE DANS UNE ZONE DE RANGE (NE JAMAIS DECOUPER CETTE MINE)"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "ESTA MINA (<#fe0173>ARTÍCULO ADICIONAL</color>) ACTIVAR AUTOMATICAMENTE CUANDO UN ENEMIGO INGRESE EN LA ZONA DE RANGO (NUNCA PATEAR ESTA MINA)"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the description of the flashbang bomb. Like the mine text, only the additional-item
    /// label sits inside the colour tag.
    /// </summary>
    public static string CharacterItemDescriptionBombsFlashBangText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "ESSA GRANADA DE LUZ (<#fe0173>ITEM ADICIONAL</color>) DEIXA  OS ADVERSARIOS CEGO POR ALGUNS SEGUNDOS, VOCE NAO SERA AFETADO POR SUAS GRANADAS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "THIS FLASHBANG (<#fe0173>ADDITIONAL ITEM</color>) LEAVES THE ENEMIES BLIND FOR SOME SECONDS, YOU WILL NOT BE AFFECTED BY YOUR OWN FLASHBANGS"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "CE FLASHBANG (<#fe0173>ARTICLE SUPPLEMENTAIRE</color>) LAISSE LES ENNEMIS AVEUGLES PENDANT QUELQUES SECONDES, VOUS NE SEREZ PAS AFFECTES PAR VOS PROPRES FLASHBANGS"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "ESTE FLASHBANG (<#fe0173>ARTÍCULO ADICIONAL</color>) DEJA A LOS ENEMIGOS CIEGOS POR ALGUNOS SEGUNDOS, NO SERAS AFECTADO POR TUS PROPIOS GRANADAS DE LUZ"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    #endregion

    #region Avatar

    /// <summary>
    /// Gives the short avatar-painting description. It carries no markup and is already uppercase,
    /// so all four entries come back as written.
    /// </summary>
    public static string CharacterItemDescriptionPaintAvatarText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "PINTE SEU AVATAR E DEIXE ELE TOTALMENTE EXCLUSIVO"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "PAINT YOUR AVATAR AND LEAVE IT FULLY EXCLUSIVE"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "PEINDRE VOTRE AVATAR ET LE LAISSER ENTIEREMENT EXCLUSIF"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "PINTURA TU AVATAR Y DEJALO TOTALMENTE EXCLUSIVO"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    #endregion

    #region Gas Masks

    /// <summary>
    /// Gives the description of the cyan gas mask. Apart from the colour words, the pink mask text
    /// below repeats this wording in each language.
    /// </summary>
    public static string CharacterItemDescriptionGasMaskCyanText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "A MASCARA DE GAS AZUL CLARO, SEM DUVIDA UM DOS ITENS MAIS DESEJADOS PELOS USUARIOS, PELO VALOR SE VOCE O TIVER PROVAVELMENTE SERA UM DOS UNICOS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "THE GAS MASK CYAN, WITHOUT DOUBTING ONE OF THE ITEMS MORE DESIRED BY THE USERS, FOR THE VALUE IF YOU HAVE IT PROBABLY WILL BE ONE OF THE ONLY"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "LE MASQUE GAZ CYAN, SANS DOUTER L'UN DES OBJETS PLUS DESIRES PAR LES UTILISATEURS, POUR LA VALEUR SI VOUS L'AVEZ PROBABLEMENT SERA L'UN DES SEULS"; break;
            // Accented capitals such as Í and Ú are already uppercase, so the ToUpper step leaves
            // them in place.
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "LA MASCARA DE GAS CYAN, SIN DUDAR EN UNO DE LOS ÍTEMS MAS DESEADOS POR LOS USUARIOS, POR EL VALOR SI LO TIENE PROBABLEMENTE SERA UNO DE LOS ÚNICOS"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the description of the pink gas mask with green lenses. It differs from the cyan entry
    /// only in the colour phrase.
    /// </summary>
    public static string CharacterItemDescriptionGasMaskPinkText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "A MASCARA DE GAS ROSA COM LENTES VERDES, SEM DUVIDA UM DOS ITENS MAIS DESEJADOS PELOS USUARIOS, PELO VALOR SE VOCE O TIVER PROVAVELMENTE SERA UM DOS UNICOS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "THE GAS MASK PINK WITH GREEN LENSES, WITHOUT DOUBTING ONE OF THE ITEMS MORE DESIRED BY THE USERS, FOR THE VALUE IF YOU HAVE IT PROBABLY WILL BE ONE OF THE ONLY"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "LE MASQUE DE GAZ ROSE AVEC LENTILLES VERTES, SANS DOUTER L'UN DES OBJETS PLUS DESIRES PAR LES UTILISATEURS, POUR LA VALEUR SI VOUS L'AVEZ PROBABLEMENT SERA L'UN DES SEULS"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "LA MASCARA DE GAS ROSA CON LENTES VERDES, SIN DUDAR EN UNO DE LOS ELEMENTOS MAS DESEADOS POR LOS USUARIOS, POR EL VALOR SI LO TIENE PROBABLEMENTE SERA UNO DE LOS ÚNICOS"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    #endregion

    #region Main Menu

    /// <summary>
    /// Gives the loading label for the top-players list. For example, the mixed-case 'Carregando
    /// Jogadores...' is returned as 'CARREGANDO JOGADORES...', with the ellipsis kept.
    /// </summary>
    public static string LoadingTopPlayersText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "Carregando Jogadores..."; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "Loading Players..."; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "Chargement des joueurs..."; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "Cargando jugadores..."; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    #endregion

    #region Gift

    /// <summary>
    /// Gives the congratulation heading. The French entry is a three-word phrase while the others
    /// are single words, so the length of the returned text depends on the language.
    /// </summary>
    public static string CongratulationsText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "Parabens"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "Congratulations"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "Toutes nos felicitations"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "Felicitaciones"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the unlocked-item notice. Each entry ends with an ellipsis rather than an item name,
    /// so the returned text is only the lead-in phrase.
    /// </summary>
    public static string UnlockedItemText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "Voce desbloqueou o item..."; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "You Unlocked the Item..."; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "Vous avez debloque l'objet..."; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "Desbloqueaste el artículo..."; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    #endregion

    #region Multiplayer

    /// <summary>
    /// Gives the online-players label. Every entry ends with a colon and a space, which uppercasing
    /// leaves as is, so any text joined after it stays separated.
    /// </summary>
    public static string PlayersOnlineText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "Jogadores Disponiveis: "; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "Players Online: "; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "Joueurs en ligne: "; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "Jugadores en línea: "; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the update-required heading, with the literals already in capitals in every language.
    /// </summary>
    public static string UpdateTheGameText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "ATUALIZACAO NECESSARIA"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "UPDATE REQUIRED"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "MISE A JOUR REQUISE"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "ACTUALIZACION REQUERIDA"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the skip-tutorial button label, already in capitals in all four languages.
    /// </summary>
    public static string SkipTutorialText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "PULAR TUTORIAL"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "SKIP TUTORIAL"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "PASSER LE TUTORIEL"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "SALTAR TUTORIAL"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the ready notice. Each entry begins with a space and has no subject, so the returned
    /// text reads as a sentence only when appended after other text.
    /// </summary>
    public static string MultiplayerPlayerReportTextIsReadyText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = " ESTA PRONTO PARA A PARTIDA!"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = " IS READY TO START THE GAME!"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = " EST PRÊT A COMMENCER LE JEU!"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = " ESTA LISTO PARA COMENZAR EL JUEGO!"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the no-longer-ready counterpart of the ready notice. It has the same leading space and
    /// subject-less form as the ready text.
    /// </summary>
    public static string MultiplayerPlayerReportTextIsNotReadyText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = " NAO ESTA MAIS PRONTO PARA A PARTIDA!"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = " ISN'T MORE READY TO START THE GAME!"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = " N'EST PLUS PRÊT A COMMENCER LE JEU!"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = " NO ESTA MAS LISTO PARA COMENZAR EL JUEGO!"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the join notice. Unlike the ready and disconnect texts around it, this one has no
    /// leading space and names no player, so it reads as a complete sentence by itself.
    /// </summary>
    public static string MultiplayerPlayerReportTextIsConnedtedText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "ALGUEM CONECTOU NA PARTIDA"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "SOME PLAYER CONNECTED IN THE GAME"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "QUELQUE JOUEUR CONNECTE DANS LE JEU"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "ALGUNOS JUGADORES CONECTADOS EN EL JUEGO"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the disconnect notice. Like the ready texts, it starts with a space and has no
    /// subject.
    /// </summary>
    public static string MultiplayerPlayerReportTextIsDisconnectedText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = " FOI DESCONECTADO DA PARTIDA"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = " HAS BEEN DISCONNECTED FROM THE GAME"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = " A ETE DECONNECTE DU JEU"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = " HA SIDO DESCONECTADO DEL JUEGO"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    #endregion

    #region Main Menu Joins

    /// <summary>
    /// Gives the prompt asking the player to enter a room and wait. The ':)' emoticon has no
    /// letters, so uppercasing leaves it unchanged.
    /// </summary>
    public static string MultiplayerJoinInAGameForOthersToSeeYouText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "ENTRE EM UMA SALA E AGUARDE PARA JOGAR :)"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "ENTER A ROOM AND WAIT TO PLAY :)"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "ENTRER UNE CHAMBRE ET ATTENDRE POUR JOUER :)"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "ENTRE EN UNA SALA Y AGUARDE PARA JUGAR :)"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the label for the count of players looking for a round. Like the online-players label,
    /// it ends with a colon and a space.
    /// </summary>
    public static string MultiplayerJoinPlayersSearchingForARoomAtThisTimeText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "JOGADORES PROCURANDO PARTIDA: "; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "PLAYERS SEARCHING FOR A ROUND: "; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "JOUEURS RECHERCHE D'UN TOUR: "; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "JUGADORES EN BUSCA DE UNA RONDA: "; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the share-with-friends label, already uppercase in every language.
    /// </summary>
    public static string ShareWithFriendsText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "COMPARTILHAR COM AMIGOS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "SHARE WITH FRIENDS"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "PARTAGER AVEC DES AMIS"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "COMPARTIR CON AMIGOS"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the our-games label, already uppercase in every language.
    /// </summary>
    public static string OurGamesText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "NOSSOS JOGOS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "OUR GAMES"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "NOS JEUX"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "NUESTROS JUEGOS"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the lead-in to a disconnect reason. Each entry ends with two newline characters, which
    /// ToUpper keeps, so whatever text follows starts after a blank line.
    /// </summary>
    public static string YouIsDiconnectedFromTheRoomText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "VOCE FOI DESCONECTADO DA SALA PELO MOTIVO:\n\n"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "YOU WERE DISCONNECTED FROM THE ROOM FOR THE REASON:\n\n"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "VOUS ÊTES DECONNECTE DE LA CHAMBRE POUR LA RAISON:\n\n"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "FUERON DESCONECTADOS DE LA SALA POR LA RAZON:\n\n"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the first disconnect reason, fully wrapped in a colour tag different from the one used
    /// in the item descriptions. After uppercasing, the closing tag reads '&lt;/COLOR&gt;'.
    /// </summary>
    public static string DisconnectedReason1RoomText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "<#00ff48>NAO FICOU PRONTO PARA UMA PARTIDA QUANDO A MAIORIA QUERIAM JOGAR</color>"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "<#00ff48>WAS NOT READY FOR A MATCH WHEN THE MOST WANTED TO PLAY</color>"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "<#00ff48>N'ETAIT PAS PRÊT POUR UN MATCH QUAND LE PLUS VOULAIT JOUER</color>"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "<#00ff48>NO ESTABA LISTO PARA UN PARTIDO CUANDO LO MAS QUERÍA JUGAR</color>"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the second disconnect reason, wrapped in the same colour tag as the first reason.
    /// </summary>
    public static string DisconnectedReason2RoomText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "<#00ff48>TIROU O FOCO DA TELA DO JOGO NO MEIO DA PARTIDA CAUSANDO LAG NOS OUTROS JOGADORES</color>"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "<#00ff48>TAKE FOCUS OF SCREEN OF THE GAME IN THE MIDDLE OF THE ROUND CAUSING LAG IN THE OTHER PLAYERS</color>"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "<#00ff48>PRENDRE L'OBJET DE L'ECRAN DU JEU AU MILIEU DU LAC CAUSANT ROND DANS LES AUTRES JOUEURS</color>"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "<#00ff48>ENFOQUE DE LA PANTALLA DEL JUEGO EN MEDIO DE LA RONDA QUE CAUSARA EL LAG EN LOS OTROS JUGADORES</color>"; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the notice that the room creator left. It is plain text with no markup, and its
    /// trailing ':(' survives uppercasing.
    /// </summary>
    public static string HostDisconnectedText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "O CRIADOR DA SALA DECONECTOU :("; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "THE ADMIN OF ROOM DISCONNECTED :("; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "L'ADMINISTRATION DE LA CHAMBRE DECONNECTEE :("; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "EL ADMINISTRADOR DE LA SALA DESCONECTADO  :("; break;
        }

        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Returns the text defined for this key. Each language entry tells the players that the round
    /// has started.
    /// </summary>
    public static string TheRoundHasBeenStartedText_Return()
    {
        // As in every method here, null stands for an unmatched language until the guard after the
        // switch.
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "A PARTIDA JA COMECOU"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "THE ROUND HAS BEEN STARTED"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "LE ROUND A COMMENCE"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "LA RONDA HA COMENZADO"; break;
        }

        // The empty-string fallback also applies here, so an unsupported language yields blank
        // text rather than English.
        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    /// <summary>
    /// Gives the rewards label. The Portuguese and Spanish entries are the same word, so both
    /// settings return identical text.
    /// </summary>
    public static string GiftText_Return()
    {
        string result = null;

        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: result = "RECOMPENSAS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: result = "REWARDS"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: result = "RECOMPENSES"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: result = "RECOMPENSAS"; break;
        }

        // Same null-to-empty guard, followed by an uppercase step that changes nothing here
        // because every literal is already in capitals.
        if (string.IsNullOrEmpty(result)) { result = string.Empty; }
        return result.ToUpper();
    }

    #endregion
}
