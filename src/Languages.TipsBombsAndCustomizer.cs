public static partial class Languages
{
    //Tips Powerup Gold Prevent FlashBang
    public static string TipsPowerupGoldPreventFlashBangDescriptionText_Return()
    {
        // ReturnText starts as null so that a language value matching none of the four cases below
        // leaves it unset. The check after the switch turns that null into an empty string, so
        // this method never returns null.
        string ReturnText = null;

        // The language is read from the static GameSettings.LanguageSettingType on every call and
        // nothing is cached. If that setting changes, the next call returns the text for the new
        // language.
        switch (GameSettings.LanguageSettingType)
        {
            // Each case assigns one literal and breaks. The switch has no default branch, so any
            // other enum value leaves ReturnText as null.
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Esta caixa permite que voce inicie a partida com a capacidade de nao ser afetado por granadas de luz. Este item esta disponivel em nossa loja.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "This box allows you to start the game with the ability not to be affected by light grenades. This item is available in our store.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Cette boite vous permet de demarrer le jeu avec la possibilite de ne pas être affecte par des grenades legeres. Cet article est disponible dans notre magasin.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Esta caja te permite comenzar el juego con la habilidad de no ser afectado por granadas ligeras. Este artículo esta disponible en nuestra tienda.";
                break;
        }

        // An unmatched language gives null here, and this replaces it with string.Empty, so
        // callers can use the result without a null check.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // Description text is returned exactly as written, mixed case included. The title methods
        // in this class upper-case their result; this one does not.
        return ReturnText;
    }

    //Tips Powerup Gold Prevent Confuse Title
    public static string TipsPowerupGoldPreventConfuseTitlteText_Return()
    {
        // This title follows the same steps as the description method above: start from null, pick
        // a literal by language, then fall back to an empty string. Unlike the description, it
        // upper-cases the result before returning it.
        string ReturnText = null;

        // Only PORTUGUESE, ENGLISH, FRENCH and SPAINISH are handled; every other value of the enum
        // reaches the fallback below.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "PODER OURO CONTRA BIRUTA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "CONFUSE POWERUP";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "PUISSANCE D'OR CONTRE L'ANNIVERSAIRE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "PODER ORO CONTRA BIRUTA";
                break;
        }

        // The fallback must run before ToUpper, because calling ToUpper on null would throw
        // NullReferenceException. With it, an unmatched language yields "" instead of an
        // exception.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // ToUpper with no arguments uses the current culture's casing rules. All four literals
        // above are already upper case, so for them the call changes nothing, and an empty
        // fallback stays empty.
        return ReturnText.ToUpper();
    }

    //Tips Powerup Gold Prevent Confuse DescriptionText
    public static string TipsPowerupGoldPreventConfuseDescriptionText_Return()
    {
        // This is the description paired with the title method above. It uses the same switch on
        // the shared language setting and the same empty-string fallback, but it does not
        // upper-case its result.
        string ReturnText = null;

        // Case labels must match the enum member names exactly as declared, including SPAINISH.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Esta caixa permite que voce inicie a partida com a capacidade de nao ser afetado por efeitos do poder biruta. Este item esta disponivel em nossa loja.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "This box allows you to start the game with the ability not to be affected by the effects of bout power. This item is available in our store.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Cette boite vous permet de commencer le jeu avec la possibilite de ne pas être affecte par les effets de la puissance de combat. Cet article est disponible dans notre magasin.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Esta caja te permite comenzar el juego con la habilidad de no ser afectado por los efectos del poder de combate. Este artículo esta disponible en nuestra tienda.";
                break;
        }

        // Null from an unmatched language becomes string.Empty here. For example, a fifth language
        // added to the enum but not to this switch would show an empty description rather than
        // throwing.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // Returned without ToUpper, so sentence case and accented lower-case letters are kept as
        // written.
        return ReturnText;
    }

    //Tips Bombs Title
    public static string TipsBombsTitlteText_Return()
    {
        // This returns the heading for the bomb tips. Like the other titles, it ends with ToUpper,
        // so whatever the selected language, the caller gets upper-case text or an empty string.
        string ReturnText = null;

        // The static setting is read once per call, so the switch and the returned text always
        // agree on one language for that call.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "DICAS DAS BOMBAS";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "BOMBS TIPS";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOMBES CONSEILS";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "CONSEJOS BOMBAS";
                break;
        }

        // If no case matched, ReturnText is still null here. Replacing it with string.Empty is
        // what makes the ToUpper call below safe.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // The literals are already upper case, so ToUpper leaves them unchanged; an edited literal
        // in mixed case would still come out upper case.
        return ReturnText.ToUpper();
    }

    //Tips Bombs DescriptionText
    public static string TipsBombsDescriptionText_Return()
    {
        // This returns the general bomb description. These literals end without a period and are
        // returned as written.
        string ReturnText = null;

        // There are four language branches, each assigning one literal; an unlisted value skips
        // all of them.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "As bombas sao seu instrumento de ataque, use-as com sabedoria";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "The bombs are your instrument of attack, use them wisely";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Les bombes sont votre instrument d'attaque, utilisez-les judicieusement";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Las bombas son tu instrumento de ataque, úsalas sabiamente";
                break;
        }

        // This turns a null from an unmatched language into string.Empty, so the method's result
        // is never null.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // No ToUpper here, so the returned text keeps its original casing.
        return ReturnText;
    }

    //Tips Bomb Normal Title
    public static string TipsBombNormalTitlteText_Return()
    {
        // This is the title for the normal bomb. The PORTUGUESE and SPAINISH branches assign
        // identical literals, so those two languages return the same text.
        string ReturnText = null;

        // The switch reads the current global language setting; nothing is passed in, so the
        // result depends only on that setting.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "BOMBA NORMAL";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "NORMAL BOMB";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOMBE NORMALE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "BOMBA NORMAL";
                break;
        }

        // This fallback keeps the ToUpper call below from running on null when the language
        // matched no case.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // The result is upper-cased with current-culture rules; the literals are already capitals,
        // so the returned text equals the literal.
        return ReturnText.ToUpper();
    }

    //Tips Bomb Normal DescriptionText
    public static string TipsBombNormalDescriptionText_Return()
    {
        // This is the description for the normal bomb. It is selected the same way as the other
        // texts, with an empty string when the language matched no case.
        string ReturnText = null;

        // Only the four listed enum members produce text; any other value ends as string.Empty
        // after the check below.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Esta bomba padrao explode apos algum tempo e seu alcance de explosao e dinamico. O tempo de explosao esta guardado a 7 chaves.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "This standard bomb explodes after a while and its range of explosion and dynamics. Explosion time is saved to 7 keys.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Cette bombe standard explose apres un certain temps et sa gamme d'explosion et de dynamique. Le temps d'explosion est sauvegarde a 7 touches.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Esta bomba estandar explota despues de un tiempo y su rango de explosion y dinamica. El tiempo de explosion se guarda en 7 teclas.";
                break;
        }

        // Null and empty are treated alike here, and both leave the method as string.Empty.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This is returned as assigned, with no case change, unlike the paired title method.
        return ReturnText;
    }

    //Tips Bomb Remote Controlled Title
    public static string TipsBombRemoteControlledTitlteText_Return()
    {
        // This is the title for the remote-controlled bomb. It uses the same null-start, switch
        // and empty-fallback sequence as the other titles, then applies ToUpper.
        string ReturnText = null;

        // The value is read fresh from GameSettings on each call, so a UI that calls this again
        // after a language change receives the new text.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "BOMBA DE FREQUENCIA REMOTA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "REMOTE CONTROLLED BOMB";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOMBE COMMANDEE A DISTANCE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "BOMBA CONTROLADA A DISTANCIA";
                break;
        }

        // This must precede ToUpper: on an unmatched language ReturnText is null, and ToUpper on
        // null throws.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // The returned title is upper case; for the literals above, ToUpper returns text equal to
        // the input.
        return ReturnText.ToUpper();
    }

    //Tips Bomb Remote Controlled DescriptionText
    public static string TipsBombRemoteControlledDescriptionText_Return()
    {
        // This is the remote-controlled bomb description, chosen by the current language. The
        // result is never null.
        string ReturnText = null;

        // Each case breaks right after its assignment, so exactly one literal is chosen when the
        // language matches.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Esta bomba explode atraves de um botao no controle remoto, o alcance da explosao e dinamico. Tome cuidado para nao ficar preso em um canto cercado dela.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "This bomb explodes through a button on the remote control, the range of explosion is dynamic. Be careful not to get stuck in a corner with this bomb.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "ette bombe explose a travers un bouton sur la telecommande, la plage d'explosion est dynamique. Veillez a ne pas vous coincer dans un coin avec cette bombe.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Esta bomba explota a traves de un boton en el control remoto, el rango de explosion es dinamico. Tenga cuidado de no quedar atascado en una esquina con esta bomba.";
                break;
        }

        // If the language matched no case, the method returns string.Empty.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // The description is returned as written, with no ToUpper.
        return ReturnText;
    }

    //Tips Bomb Mine Title
    public static string TipsBombMineTitlteText_Return()
    {
        // This is the title for the mine. Each of the four languages has its own literal, and the
        // result is upper-cased before returning.
        string ReturnText = null;

        // No default branch exists, so an enum value other than the four listed keeps ReturnText
        // at null until the check below.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "MINA DE EXPLOSAO AUTOMATICA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "AUTOMATIC EXPLOSION MINE";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "MINE D'EXPLOSION AUTOMATIQUE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "MINA AUTOMATICA DE EXPLOSION";
                break;
        }

        // Replacing null with string.Empty guarantees that ToUpper below has a real string to work
        // on.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // Current-culture upper-casing; the literals are already upper case, so the output matches
        // them.
        return ReturnText.ToUpper();
    }

    //Tips Bomb Mine DescriptionText
    public static string TipsBombMineDescriptionText_Return()
    {
        // This returns the mine description text for the active language. It falls back to an
        // empty string when none of the four cases applies.
        string ReturnText = null;

        // The language is read from shared static state, so every tip method in this class reports
        // in the same language at a given moment.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Esta mina explode quando um inimigo se aproxima dela, o alacance da explosao e fixo. A quantidade disponivel e renovada a cada explosao. Dica: Jamais tente chutar suas minas.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "This mine explodes when an enemy approaches it, the alacance of the explosion is fixed. The amount available is renewed with each explosion. Hint: Never try to kick your own mines.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Cette mine explose quand un ennemi s'en approche, l'immobilite de l'explosion est fixe. La quantite disponible est renouvelee a chaque explosion. Astuce: N'essayez jamais de lancer vos propres mines.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Esta mina explota cuando un enemigo se aproxima, la incidencia de la explosion es fija. La cantidad disponible se renueva con cada explosion. Sugerencia: nunca intente patear sus propias minas.";
                break;
        }

        // This converts a null from an unmatched language to string.Empty before returning.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // The text is returned without a case change, so the sentence casing of the literal is
        // what the caller displays.
        return ReturnText;
    }

    //Tips FlashBang Title
    public static string TipsFlashBangTitlteText_Return()
    {
        // This is the title for the flash grenade. PORTUGUESE and SPAINISH assign the same
        // literal, so both languages show identical text.
        string ReturnText = null;

        // The switch covers four languages; anything else falls through to the empty-string
        // fallback.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "GRANADA DE LUZ";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "FLASHBANG GRANADE";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "GRENADE DE LUMIERE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "GRANADA DE LUZ";
                break;
        }

        // This prevents a NullReferenceException from the ToUpper call when the language has no
        // case here.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // The result is upper-cased; the existing literals are already capitals, so no visible
        // change occurs.
        return ReturnText.ToUpper();
    }

    //Tips FlashBang DescriptionText
    public static string TipsFlashBangDescriptionText_Return()
    {
        // This returns the flash grenade description. It is the longest text in this group, and it
        // is still selected by the same single switch on the language setting.
        string ReturnText = null;

        // Exactly one branch assigns when the language is one of the four listed members.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Esta granada tem a capacidade de cegar por alguns segundos os seus adversarios desprotegidos. Voce nao sera afetado pelo efeito de sua propria granada, mas pode ser afetado pela de outros. Obs: quantidade nao renova apos a explosao";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "This grenade has the ability to blind your unprotected adversaries for a few seconds. You will not be affected by the effect of your own grenade, but it may be affected by that of others. Ps: quantity does not renew after the explosion";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Cette grenade a la capacite d'aveugler vos adversaires non proteges pendant quelques secondes. Vous ne serez pas affecte par l'effet de votre propre grenade, mais cela peut être affecte par celui des autres. Ps: la quantite ne se renouvelle pas apres l'explosion";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Esta granada tiene la capacidad de cegar a tus adversarios desprotegidos durante unos segundos. No te afectara el efecto de tu propia granada, pero puede verse afectada por la de los demas. Ps: la cantidad no se renueva despues de la explosion";
                break;
        }

        // Null from an unmatched language becomes string.Empty, so the method's result is never
        // null.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This is returned as written, without ToUpper.
        return ReturnText;
    }

    //Tips CustomizeCharacter Title
    public static string TipsCustomizeCharacterTitlteText_Return()
    {
        // This is the heading for the character customisation tips. It follows the same title
        // pattern: choose by language, fall back to empty, then upper-case.
        string ReturnText = null;

        // Reading the static language here ties the returned heading to whatever language the game
        // has set when this is called.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "DICAS CUSTOMIZAR O PERSONAGEM";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "CUSTOMIZE CHARACTER TIPS";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "CONSEILS DE PERSONNALISER LES CARACTERE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "CONSEJOS DE PERSONALIZAR EL CARACTER";
                break;
        }

        // On an unmatched language this yields string.Empty, which ToUpper then returns unchanged.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // ToUpper uses the current culture; the literals are all capitals already, so the returned
        // heading equals the literal.
        return ReturnText.ToUpper();
    }

    //Tips CustomizeCharacter DescriptionText
    public static string TipsCustomizeCharacterDescriptionText_Return()
    {
        // This is the customisation description. Unlike the other description methods in this
        // class, it passes its result through ToUpper before returning.
        string ReturnText = null;

        // The switch handles the four languages; any other value ends with an empty string after
        // the check below.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "DEIXAR SEU AVATAR EXCLUSIVO E O SEGREDO PARA DEIXAR OS ADVERSARIOS  APAVORADOS";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "LEAVE YOUR EXCLUSIVE AVATAR AND THE SECRET TO LEAVE THE AFFILIATED ADVERSARIES";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "LAISSEZ VOTRE AVATAR EXCLUSIF ET LE SECRET POUR QUITTER LES AVERSAIRES AFFILIES";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "DEJA TU AVATAR EXCLUSIVO Y EL SECRETO PARA DEJAR LOS ADVERSARIOS AFILIADOS";
                break;
        }

        // This guards the ToUpper call below against null when no case matched.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This is the only description method here that upper-cases its result. Its four literals
        // are already upper case, so the call does not change them, but a mixed-case edit would
        // still come out upper case.
        return ReturnText.ToUpper();
    }

    //Tips ButtonHeadItem Title
    public static string TipsButtonHeadItemTitlteText_Return()
    {
        // This is the title for the button that changes the head item. The FRENCH and SPAINISH
        // literals contain accented capitals (Ê, Í), which ToUpper leaves as they are.
        string ReturnText = null;

        // The language is taken from GameSettings at call time; nothing is stored between calls.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "BOTAO ITEM DA CABECA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "BUTTON TO CHANGE HEAD ITEM";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOUTON POUR CHANGER L'ARTICLE DE TÊTE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "BOTON PARA CAMBIAR EL ARTÍCULO DE CABEZA";
                break;
        }

        // This replaces null from an unmatched language with string.Empty before ToUpper runs.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This returns the upper-cased title; for these literals the output is identical to the
        // input.
        return ReturnText.ToUpper();
    }

    //Tips ButtonHeadItem DescriptionText
    public static string TipsButtonHeadItemDescriptionText_Return()
    {
        // This is the description for the head item button. It is selected by language and
        // returned with its casing intact.
        string ReturnText = null;

        // Only four enum members have text; any other member yields an empty string.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Arraste o dedo neste botao para trocar o item da cabeca. Alguns items voce ganha por subir de nivel e outros precisam serem comprados.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "Swipe the finger in this button to change the item of the head. Some items you earn by leveling up and others need to buy.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Faites glisser le doigt sur ce bouton pour changer l'element de la tête. Certains elements que vous apprenez en ameliorant et d'autres doivent acheter.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Desliza el dedo en este boton para cambiar el elemento de la cabeza. Algunos elementos que aprende subiendo de nivel y otros necesitan comprar.";
                break;
        }

        // This makes sure the method returns string.Empty rather than null when the language
        // matched no case.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // No ToUpper is applied, so lower-case letters in the sentence are kept.
        return ReturnText;
    }

    //Tips ButtonPaintCharacter Title
    public static string TipsButtonPaintCharacterTitlteText_Return()
    {
        // This is the title for the button that paints the avatar. It is chosen by language, then
        // upper-cased.
        string ReturnText = null;

        // Each branch assigns a distinct literal and breaks, so only one value is picked per call.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "BOTAO DE PINTAR O PERSONAGEM";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "BUTTON TO PAINT AVATAR";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOUTON DE PEINTURE AVATAR";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "BOTON PARA PINTAR AVATAR";
                break;
        }

        // This fallback must come before ToUpper; on null, ToUpper would throw.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // Current-culture upper-casing; the literals already consist of capitals, so the text
        // returned equals the literal.
        return ReturnText.ToUpper();
    }

    //Tips ButtonPaintCharacter DescriptionText
    public static string TipsButtonPaintCharacterDescriptionText_Return()
    {
        // This is the description for the paint button, returned in its original casing and never
        // as null.
        string ReturnText = null;

        // This reads the shared static language, matching the choice made by the paired title
        // method when both are called under the same setting.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Arraste o dedo nesse botao para chamar o selecionador de cores apos ter comprado este item, um avatar exclusivo deixa os adversarios apavorados.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "Drag your finger on this button to call the color picker after you have purchased this item, a unique avatar leaves your foes terrified.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Faites glisser votre doigt sur ce bouton pour appeler le selecteur de couleurs apres avoir achete cet objet, un avatar unique laisse vos ennemis terrifies.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Arrastra tu dedo sobre este boton para llamar al selector de color despues de haber comprado este objeto, un avatar único deja a tus enemigos aterrorizados.";
                break;
        }

        // An unmatched language leaves null here, and it is turned into string.Empty.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This returns the description without a case change.
        return ReturnText;
    }

    //Tips ColorPickerPaintCharacter Title
    public static string TipsColorPickerPaintCharacterTitlteText_Return()
    {
        // This is the title for the colour picker. It has one literal per language, is upper-cased
        // on return, and falls back to empty for unlisted languages.
        string ReturnText = null;

        // No default branch exists; unlisted enum values keep ReturnText at null until the check
        // below.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "SELECIONADOR DE CORES";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "COLOR PICKER";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "PIPETTE A COULEURS";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "SELECTOR DE COLOR";
                break;
        }

        // This ensures ToUpper below operates on a string, never on null.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // The output is upper case; these literals already are, so it is unchanged.
        return ReturnText.ToUpper();
    }

    //Tips ColorPickerPaintCharacter DescriptionText
    public static string TipsColorPickerPaintCharacterDescriptionText_Return()
    {
        // This is the colour picker description, selected by the current language and returned as
        // written.
        string ReturnText = null;

        // The four branches are the only sources of text; everything else ends as string.Empty.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Modifique as cores do seu avatar em 4 etapas e deixe ele ao seu gosto. Este item precisa ser comprado.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "Modify the colors of your avatar in 4 steps and leave it to your liking. This item needs to be purchased.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Modifiez les couleurs de votre avatar en 4 etapes et laissez-le a votre goût. Cet article doit être achete.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Modifica los colores de tu avatar en 4 pasos y dejalo a tu gusto. Este artículo necesita ser comprado.";
                break;
        }

        // The result is string.Empty when the language matched no case, so callers never see null.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This returns the description with its mixed case preserved.
        return ReturnText;
    }

    //Tips ButtonChangeBomb Title
    public static string TipsButtonChangeBombTitlteText_Return()
    {
        // This is the title for the button that changes the bomb. It follows the title pattern of
        // null start, language switch, empty fallback and ToUpper.
        string ReturnText = null;

        // The current language is read from GameSettings on each call; results are not cached.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "BOTAO TROCAR A BOMBA";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "BUTTON TO CHANGE BOMB";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOUTON POUR CHANGER LA BOMBE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "BOTON PARA CAMBIAR BOMBA";
                break;
        }

        // This guards against null before ToUpper when the language has no branch.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // Current-culture upper-casing; for these literals it returns the same text.
        return ReturnText.ToUpper();
    }

    //Tips ButtonChangeBomb DescriptionText
    public static string TipsButtonChangeBombDescriptionText_Return()
    {
        // This is the change-bomb description, picked by language and returned with its original
        // casing.
        string ReturnText = null;

        // Exactly one branch assigns a literal when the language is one of the four listed.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Arraste o dedo neste botao para selecionar bombas diferente e ate mesmo bombas adicionais diferentes. Algumas bombas precisam ser compradas.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "Drag your finger on this button to select different pumps and even different additional pumps. Some bombs need to be bought.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Faites glisser votre doigt sur ce bouton pour selectionner differentes bombes et même differentes bombes supplementaires. Certaines bombes doivent être achetees.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Arrastre su dedo sobre este boton para seleccionar diferentes bombas e incluso diferentes bombas adicionales. Algunas bombas necesitan ser compradas.";
                break;
        }

        // This converts null from an unmatched language into string.Empty.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This returns the text as written, with no ToUpper.
        return ReturnText;
    }

    //Tips ButtonChangeGenre Title
    public static string TipsButtonChangeGenreTitlteText_Return()
    {
        // This is the title for the button that changes the avatar's style. It is chosen by
        // language, then upper-cased.
        string ReturnText = null;

        // Because the setting is static and global, this title changes language together with
        // every other text in this class.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "BOTAO TROCAR O GENERO DO AVATAR";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "BUTTON TO CHANGE AVATAR GENRE";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOUTON POUR MODIFIER AVATAR GENRE";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "BOTON PARA CAMBIAR EL GENERO AVATAR";
                break;
        }

        // This keeps ToUpper below from receiving null when no case matched.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // The literals are already capitals, so ToUpper returns them unchanged.
        return ReturnText.ToUpper();
    }

    //Tips ButtonChangeGenre DescriptionText
    public static string TipsButtonChangeGenreDescriptionText_Return()
    {
        // This is the description for the style button, returned in its written casing and never
        // as null.
        string ReturnText = null;

        // The switch has four branches; other language values reach the fallback with ReturnText
        // still null.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Arraste este botao para escolher entre um estilo feminino e masculino do avatar. Lembrando que este item e gratuito.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "Drag this button to choose between a feminine and masculine avatar style. Remember that this item is free.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Faites glisser ce bouton pour choisir entre un style avatar feminin et masculin. Rappelez-vous que cet article est gratuit";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Arrastra este boton para elegir entre un estilo de avatar femenino y masculino. Recuerde que este artículo es gratis.";
                break;
        }

        // This replaces a null result with string.Empty.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This is returned without a case change.
        return ReturnText;
    }

    //Tips ButtonChangePowerups Title
    public static string TipsButtonChangePowerupsTitlteText_Return()
    {
        // This is the title for the button that changes powerups. It uses one literal per
        // language, then applies ToUpper.
        string ReturnText = null;

        // The language is read at call time from the shared setting.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "BOTAO MODIFICAR OS PODERES";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "BUTTON TO CHANGE POWERUPS";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOUTON DE CHANGEMENT DE POUVOIR";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "BOTON PARA CAMBIAR PODERES";
                break;
        }

        // This must run before ToUpper so that an unmatched language does not cause a
        // NullReferenceException.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This returns the upper-cased title; for these capital-letter literals the text is
        // unchanged.
        return ReturnText.ToUpper();
    }

    //Tips ButtonChangePowerups DescriptionText
    public static string TipsButtonChangePowerupsDescriptionText_Return()
    {
        // This is the powerups description. Only the PORTUGUESE and ENGLISH branches assign
        // sentence text here, and the result is never null.
        string ReturnText = null;

        // Each branch assigns and breaks; any enum value outside the four cases skips them all.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Arraste o dedo neste botao para escolher entre poderes que te deixarao muito forte nas batalhas. Cada item adiquirido aqui dura por 10 partidas e voce pode economizar ele quando quiser.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "Drag your finger on this button to choose between powers that will make you very strong in battles. Each item purchased here lasts for 10 matches and you can save it whenever you want.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = string.Empty;
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = string.Empty;
                break;
        }

        // IsNullOrEmpty treats an assigned empty literal and an unmatched null the same way. Both
        // leave the method as string.Empty.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // The text is returned as written, without ToUpper.
        return ReturnText;
    }

    //Tips ButtonManageItemUsing Title
    public static string TipsButtonManageItemUsingTitlteText_Return()
    {
        // This is the title shown for the manage-item button. Its four literals are the same as
        // those in the two other manage-item title methods below, but each method holds its own
        // copy, so editing one does not change the others.
        string ReturnText = null;

        // The title is selected by the current language setting, read fresh on each call.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "BOTAO DE GERIR O ITEM ATUAL";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "BUTTON TO MANAGE CURRENT ITEM";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOUTON DE GESTION DE L'ARTICLE ACTUEL";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "BOTON PARA GESTIONAR EL ARTÍCULO ACTUAL";
                break;
        }

        // This fallback lets ToUpper below run safely when the language matched no case.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This returns the upper-cased title; the literals already are upper case.
        return ReturnText.ToUpper();
    }

    //Tips B Button ManageItemUsing DescriptionText
    public static string TipsBButtonManageItemUsingDescriptionText_Return()
    {
        // This is the description paired with the manage-item title above. It is selected by
        // language and returned in its original casing.
        string ReturnText = null;

        // The four branches supply the text; any other language ends with an empty string.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Este status deste botao significa que o item atual esta em uso, alguns itens sao usados individualmente por isso tocando voce vai retirar o item de uso.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "This status of this button means that the current item is in use, some items are used individually so by tapping you will remove the item from use.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Cet etat de ce bouton signifie que l'element en cours est utilise, certains elements sont utilises individuellement. En tapant sur, vous supprimez l'element.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Este estado de este boton significa que el elemento actual esta en uso, algunos elementos se usan individualmente, de modo que al tocar se eliminara el elemento del uso.";
                break;
        }

        // This turns null from an unmatched language into string.Empty so that no null is
        // returned.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // No ToUpper is applied to this description.
        return ReturnText;
    }

    //Tips ButtonManageItemAvaliable Title
    public static string TipsButtonManageItemAvaliableTitlteText_Return()
    {
        // This is the second manage-item title. It holds the same four literals as the one above
        // as separate strings, so it must be edited on its own.
        string ReturnText = null;

        // The current language is read from GameSettings; nothing is passed in or cached.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "BOTAO DE GERIR O ITEM ATUAL";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "BUTTON TO MANAGE CURRENT ITEM";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOUTON DE GESTION DE L'ARTICLE ACTUEL";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "BOTON PARA GESTIONAR EL ARTÍCULO ACTUAL";
                break;
        }

        // This replaces null with string.Empty before the ToUpper call below.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // Current-culture upper-casing of already upper-case literals, so the text is unchanged.
        return ReturnText.ToUpper();
    }

    //Tips ButtonManageItemAvaliable DescriptionText
    public static string TipsButtonManageItemAvaliableDescriptionText_Return()
    {
        // This description pairs with the second manage-item title. It is selected by language and
        // returned as written.
        string ReturnText = null;

        // Exactly one of the four branches assigns when the language matches; otherwise ReturnText
        // stays null.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "Este status deste botao siginifica que o item atual esta disponivel para ser usado entao basta voce tocar nele para colocar o item atual em uso. Alguns nao sao individuais por isso tocar aqui siginifica nao usar outro item.";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "This status of this button means that the current item is available for use so you simply tap it to place the current item in use. Some are not individual so touch here means not using another item.";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "Cet etat de ce bouton signifie que l'element actuel est disponible pour l'utilisation. Il vous suffit donc de le toucher pour placer l'element en cours d'utilisation. Certains ne sont pas individuels, donc toucher ici signifie ne pas utiliser un autre objet.";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "Este estado de este boton significa que el elemento actual esta disponible para su uso, por lo que simplemente debe tocarlo para colocar el elemento actual en uso. Algunos no son individuales, así que tocar aquí significa no usar otro artículo.";
                break;
        }

        // When no case matched, the method returns string.Empty instead of null.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // This returns the description without changing its case.
        return ReturnText;
    }

    //Tips ButtonManageItemNeedToPurchase Title
    public static string TipsButtonManageItemNeedToPurchaseTitlteText_Return()
    {
        // This is the third manage-item title, with the same four literals as the two above kept
        // as independent copies. It is upper-cased on return and is empty for unlisted languages.
        string ReturnText = null;

        // The language is read at call time, so the title follows the current setting.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                ReturnText = "BOTAO DE GERIR O ITEM ATUAL";
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                ReturnText = "BUTTON TO MANAGE CURRENT ITEM";
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                ReturnText = "BOUTON DE GESTION DE L'ARTICLE ACTUEL";
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                ReturnText = "BOTON PARA GESTIONAR EL ARTÍCULO ACTUAL";
                break;
        }

        // This guards ToUpper below against a null ReturnText when the language has no branch.
        if (string.IsNullOrEmpty(ReturnText))
        {
            ReturnText = string.Empty;
        }
        // ToUpper with the current culture returns these capital-letter literals unchanged, and it
        // returns the empty fallback as empty.
        return ReturnText.ToUpper();
    }
}
