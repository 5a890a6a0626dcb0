/*
 * Supplies the localized text for the avatar-customization walkthrough, the general tutorial
 * prompts and the controls tips screens. Every method reads GameSettings.LanguageSettingType when
 * it is called and picks one of four hard-coded literals (PORTUGUESE, ENGLISH, FRENCH, SPAINISH)
 * in a switch. If the language matches none of the four, the result becomes an empty string.
 * Nothing is cached, so text already on screen keeps its old language until the caller asks again.
 * Titles and captions go through ToUpper before they are returned. Most button descriptions in the
 * tips region are returned exactly as written, in mixed case.
 */
using UnityEngine;
using System;

public static partial class Languages {

    #region Third Person Tutorial

    /// <summary>
    /// Caption that introduces the item-detail view in the customize-avatar walkthrough. If the
    /// setting matches none of the four cases, the switch leaves _ret null. This method and every
    /// other one here need the empty-string fallback below before they call ToUpper.
    /// </summary>
    public static string TutorialCustomizeAvatarDetailsOfItemText_Return()
    {
        // Starting at null lets the code tell "no case matched" apart after the switch. Every
        // literal assigned in the cases is non-empty, so null is the only way to reach the
        // fallback.
        string _ret = null;
        // The setting is read fresh on each call and not stored. After a language change, the new
        // text appears the next time this method is called, and not before.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "ENTAO AGORA VAMOS VER AQUI OS DETALHES DO ITEM"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "SO NOW LET'S TO SEE HERE THE DETAILS OF ITEM"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "MAINTENANT, VOYONS ICI LES DETAILS DE L'ARTICLE"; break;
            // The Spanish literal keeps its accented Í. That letter is already upper case, so
            // ToUpper does not change it.
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "ASI QUE VAMOS A VER AQUI LOS DETALLES DEL ARTÍCULO"; break;
        }
        // This step is reached only with a null _ret, meaning the language value matched no case.
        // Without it, the ToUpper call below would throw a NullReferenceException on null.
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        // ToUpper follows the current culture's casing rules. These literals are already in
        // capitals, so the call returns the same characters here. It changes the output only for
        // the mixed-case literals elsewhere in this file.
        return _ret.ToUpper();
    }
    
    /// <summary>
    /// Caption that points at the item-management button. With ENGLISH selected, it returns THIS IS
    /// YOUR BUTTON TO MANAGE THE CURRENT ITEM unchanged, because the literal is already upper case.
    /// </summary>
    public static string TutorialCustomizeAvatarThisIsYourButtonToManageTheCurrentItemText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "ESTE E O SEU BOTAO PARA GERIR O ITEM ATUAL"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "THIS IS YOUR BUTTON TO MANAGE THE CURRENT ITEM"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "CECI EST VOTRE BOUTON POUR GERER L'ARTICLE ACTUEL"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "ESTE ES SU BOTON PARA GESTIONAR EL ARTICULO ACTUAL"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Caption saying the button has four states. The 4 is plain text in all four translations and
    /// nothing here computes it. If the number of states changes, each string has to be edited by
    /// hand.
    /// </summary>
    public static string TutorialCustomizeAvatarThereIsFourStatusOfThisButtonText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "HA 4 ESTADOS PARA ESSE BOTAO"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "THERE IS 4 STATUS TO THIS BUTTON"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "IL YA 4 STATUT SUR CE BOUTON"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "HAY 4 ESTADO EN ESTE BOTON"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Caption for the button state shown when an item has to be bought. With SPAINISH selected,
    /// the result is SI NECESITA COMPRAR ARTICULO, VERA ESTE TIPO DE BOTON.
    /// </summary>
    public static string TutorialCustomizeAvatarButtonIfNeedToBuyText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "SE O ITEM ESTA A VENDA, VOCE VERA ESTE TIPO DE BOTAO"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "IF IS NEED TO BUY ITEM,  YOU WILL SEE THIS TYPE OF BUTTON"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "SI VOUS DEVEZ ACHETER UN ARTICLE, VOUS VERREZ CE TYPE DE BOUTON"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "SI NECESITA COMPRAR ARTICULO, VERA ESTE TIPO DE BOTON"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Caption for the owned-item button state, explaining that touching the button sets the
    /// current item. Like every method in this file, it returns an empty string rather than null
    /// for an unknown language.
    /// </summary>
    public static string TutorialCustomizeAvatarButtonWhenYouGetTheItemText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "QUANDO VOCE POSSUI O ITEM, VOCE VAI VER ESTE TIPO DE BOTAO, SE VOCE TOCAR NELE, O ITEM ATUAL SERA SELECIONADO"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "WHEN YOU GET THE ITEM, YOU WILL SEE THIS TYPE OF BUTTON, IF YOU TOUCH ON IT THE CURRENT ITEM WILL BE SET"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "LORSQUE VOUS OBTENEZ L'ARTICLE, VOUS VERREZ CE TYPE DE BOUTON, SI VOUS LE TOUCHEZ, L'ELEMENT ACTUEL SERA REGLE"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "CUANDO OBTENGA EL ARTICULO, VERA ESTE TIPO DE BOTON, SI USTED TOCARA EN ELLO SE FIJARA EL ARTICULO ACTUAL"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Caption for the button state shown once the current item is selected. It is upper-cased like
    /// the other walkthrough captions, so the French literal comes back unchanged.
    /// </summary>
    public static string TutorialCustomizeAvatarButtonWhenYouSetTheItemText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "QUANDO O ITEM ATUAL ESTIVER SELECIONADO, VOCE VAI VER ESTE TIPO DE BOTAO"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "WHEN THE CURRENT ITEM IS SELECTED, YOU WILL SEE THIS TYPE OF BUTTON"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "LORSQUE L'ARTICLE ACTUEL EST CHOISI, VOUS DEVEZ VOIR CE TYPE DE BOUTON"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "CUANDO SE SELECCIONA EL ARTICULO ACTUAL, VERA ESTE TIPO DE BOTON"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Caption about touching the button again to unset an individually selected item. Each literal
    /// contains a rich-text color tag. ToUpper also upper-cases the tag text, so #00ff48 becomes
    /// #00FF48 and &lt;/color&gt; becomes &lt;/COLOR&gt;. Whatever renders this string receives the
    /// tags in that form.
    /// </summary>
    public static string TutorialCustomizeAvatarButtonForThePowerupsText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "SE VOCE TOCAR AQUI NOVAMENTE (<#00ff48>PARA ITENS SELECIONADOS INDIVIDUALMENTE</color>), VOCE VAI REMOVER O USO DO ITEM"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "IF YOU TOUCH HERE AGAIN (<#00ff48>FOR SELECTED ITEMS INDIVIDUALLY</color>), YOU WILL UNSET ITEM"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "SI VOUS RETROUVEZ ICI (<#00ff48>POUR CERTAINS ARTICLES INDIVIDUELLEMENT</color>), VOUS NE COMPORTEZ PAS D'ARTICLE"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "SI VUELVE A TOCAR AQUI (<#00ff48>PARA ELEMENTOS SELECCIONADOS INDIVIDUALMENTE</color>), DESCARTARA EL ARTICULO"; break;
        }
        // An unmatched language still ends as an empty string here. That result has no tag, so
        // nothing is colored.
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Caption for the last button state, which covers special items and items blocked to the
    /// player. With PORTUGUESE selected, it returns the literal starting E POR ULTIMO unchanged.
    /// </summary>
    public static string TutorialCustomizeAvatarButtonTheLastTypeText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "E POR ULTIMO, ESTE STATUS E PARA UM ITEM ESPECIAL, E SE O ITEM ESTIVER BLOQUEADO PARA VOCE, VAI VER ESTE TIPO DE BOTAO"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "AND THE LAST, TYPE IS TO A SPECIAL ITEM, AND IF THE ITEM IS BLOCKED TO YOU, YOU WILL SEE THIS TYPE OF BUTTON"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "ET LE DERNIER, LE TYPE EST A UN ARTICLE SPECIAL, ET SI L'ARTICLE EST BLOQUE A VOUS, VOUS VERREZ CE TYPE DE BOUTON"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Y EL ULTIMO, EL TIPO ES PARA UN ARTICULO ESPECIAL, Y SI EL ARTICULO ESTA BLOQUEADO PARA USTED, VERA ESTE TIPO DE BOTON"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Caption telling the player the camera can be rotated by swiping across the middle of the
    /// screen. As in the unset caption, each literal wraps its call to action in a color tag, and
    /// ToUpper upper-cases the tag together with the text.
    /// </summary>
    public static string TutorialCustomizeAvatarSwipeCameraText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            // The tag encloses only the parenthesized call to action. The rest of the sentence
            // sits outside the tag.
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "VOCE PODE ROTACIONAR A CAMERA A QUALQUER MOMENTO, APENAS ARRASTE O DEDO NO MEIO DA TELA (<#00ff48>ARRASTE PARA TESTAR</color>)"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "YOU CAN ROTATE THE CAMERA IN ANY TIME, JUST SWIPE THE FINGER IN THE MIDDLE OF SCREEN (<#00ff48>SWIPE TO TEST</color>)"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "VOUS POUVEZ FAIRE TOURNER LA CAMERA EN TOUT TEMPS, JUSTE TIRER LE DOIGT AU MILIEU DE L'ECRAN (<#00ff48>PASSER AU TEST</color>)"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "USTED PUEDE GIRAR LA CAMARA EN CUALQUIER MOMENTO, ABAJO EL DEDO EN EL MEDIO DE LA PANTALLA (<#00ff48>SWIPE TO TEST</color>)"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Last caption of the walkthrough region, explaining how to return by touching and then
    /// confirming. For FRENCH it returns ET DE RETOUR, VOUS AVEZ BESOIN DE TOUCHER ICI ET
    /// CONFIRMER.
    /// </summary>
    public static string TutorialCustomizeAvatarReturnText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "E PARA RETORNAR VOCE APENAS PRECISA TOCAR AQUI E CONFIRMAR"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "AND TO RETURN YOU JUST NEED TO TOUCH HERE AND CONFIRM"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "ET DE RETOUR, VOUS AVEZ BESOIN DE TOUCHER ICI ET CONFIRMER"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Y PARA DEVOLVERTE, SOLO NECESITAS CONTACTAR AQUI Y CONFIRMAR"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    #endregion

    #region Tutorial

    /// <summary>
    /// Generic continue prompt for the tutorial. Unlike the walkthrough captions, these literals
    /// are written in mixed case and depend on ToUpper for their capitals. For example, FRENCH
    /// yields TOUCHEZ SUR L'ECRAN POUR CONTINUER.
    /// </summary>
    public static string TutorialTouchHereToContinueText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "Toque na tela para continuar"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "Touch on screen to Continue"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "Touchez sur l'ecran pour continuer"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Toca en la pantalla para continuar"; break;
        }
        // When the language is none of the four listed, _ret is still null here. It is replaced by
        // the empty string, and ToUpper then returns an empty string as well.
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        // This call is what turns the English "Touch on screen to Continue" into TOUCH ON SCREEN
        // TO CONTINUE.
        return _ret.ToUpper();
    }

    /// <summary>
    /// Prompt inviting the player to customize colors. When no case matches, it falls back to an
    /// empty string, not to the English text.
    /// </summary>
    public static string TutorialTouchHereToCustomizeYourColorText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            //CUSTOMIZE YOUR COLORS
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "MODIFIQUE SUAS CORES"; break;
            // This English literal matches the comment above the Portuguese case, so the two stay
            // aligned.
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "CUSTOMIZE YOUR COLORS"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "PERSONNALISEZ VOS COULEURS"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "PERSONALIZA TUS COLORES"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }
    #endregion

    #region Tips

    /// <summary>
    /// Heading for the player-tips page. It is upper-cased like every title in this region.
    /// </summary>
    public static string TipsPlayerTipsTitleText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "DICAS DO JOGADOR"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "PLAYER TIPS"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "CONSEILS AUX JOUEURS"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "CONSEJOS DEL JUGADOR"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Intro line under the player-tips heading. Unlike most descriptions below, it goes through
    /// ToUpper, so it displays in capitals. For example, PORTUGUESE returns SEU PERSONAGEM TEM
    /// ALGUMAS FUNCOES LEGAIS QUE VAMOS TE MOSTRAR.
    /// </summary>
    public static string TipsPlayerTipsDescriptionText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "SEU PERSONAGEM TEM ALGUMAS FUNCOES LEGAIS QUE VAMOS TE MOSTRAR"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "YOUR CHARACTER HAS SOME COOL FUNCTIONS THAT WE WILL SHOW YOU"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "VOTRE PERSONNAGE A CERTAINES FONCTIONS COOL QUE NOUS VOUS MONTRERONS"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "TU PERSONAJE TIENE ALGUNAS FUNCIONES FRESCAS QUE TE MOSTRAREMOS"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Title for the analog joystick tip. It pairs with the description method that follows it.
    /// </summary>
    public static string TipsAnalogJoystickTitleText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "CONTROLE ANALOGICO"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "ANALOG JOYSTICK"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "JOYSTICK ANALOGIQUE"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "JOYSTICK ANALOGICO"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }


    /// <summary>
    /// Analog joystick description. It returns _ret without ToUpper, so the literals keep their
    /// sentence case. With ENGLISH, the caller gets "Used to move the character, available in 2
    /// types: ..." exactly as written, including the degree list.
    /// </summary>
    public static string TipsAnalogJoystickDescriptionText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            // The degree values are part of the translated text and are the same in all four
            // languages. They are not derived from any joystick setting here.
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "Usado para movimentar o personagem, disponivel em 2 tipos: Movimento Livre e Movimento Travado (0,180,90,270) graus."; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "Used to move the character, available in 2 types: Free Movement and Locked Movement (0,180,90,270) degrees."; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "Utilise pour deplacer le personnage, disponible en 2 types: Free Movement et Locked Movement (0,180,90,270) degres."; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Se usa para mover el personaje, disponible en 2 tipos: Movimiento libre y Movimiento bloqueado (0,180,90,270) grados."; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        // Returning _ret directly keeps its mixed case. Adding ToUpper would make this description
        // display in capitals like the titles.
        return _ret;
    }


    /// <summary>
    /// Title for the directional-arrows joystick tip. For FRENCH it returns JOYSTICK FLECHES
    /// DIRECTIONNELLES.
    /// </summary>
    public static string TipsArrowsJoystickTitleText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "CONTROLE SETAS DIRECIONAIS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "DIRECTIONAL ARROWS JOYSTICK"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "JOYSTICK FLECHES DIRECTIONNELLES"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "JOYSTICK DE FLECHAS DIRECCIONALES"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Arrows joystick description. Like the analog description, it is returned in its written
    /// mixed case.
    /// </summary>
    public static string TipsArrowsJoystickDescriptionText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "Usado para movimentar o personagem, comportamento semelhante a de controles nostalgicos, com movimentos travados."; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "Used to move the character, similar behavior to nostalgic controls, with locked movements."; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "Utilise pour deplacer le personnage, comportement similaire a des commandes nostalgiques, avec des mouvements verrouilles."; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Se usa para mover el personaje, comportamiento similar a los controles nostalgicos, con movimientos bloqueados."; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret;
    }

    /// <summary>
    /// Title for the bomb-creation button tip. The Spanish literal mixes a lowercase o into BOToN.
    /// Because of ToUpper, the caller still receives BOTON CREAR BOMBAS.
    /// </summary>
    public static string TipsButtonCreateBombsTitlteText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "BOTAO DE CRIAR BOMBAS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "BUTTON CREATE BOMBS"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "BOUTONS CREER DES BOMBES"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "BOToN CREAR BOMBAS"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Bomb-creation button description, returned without upper-casing. For ENGLISH it begins "This
    /// button is used to create bombs".
    /// </summary>
    public static string TipsButtonCreateBombsDescriptionText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "Esse botao e usado para criar bombas, ele tambem tem o numero de quantas bombas voce ainda pode criar."; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "This button is used to create bombs, it also has the number of how many bombs you can still create."; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "Ce bouton est utilise pour creer des bombes, il a egalement le nombre de bombes que vous pouvez encore creer."; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Este boton se usa para crear bombas, tambien tiene la cantidad de bombas que aun puedes crear."; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret;
    }

    /// <summary>
    /// Title for the kick-bombs button tip. For SPAINISH it returns BOTON PARA GOLPEAR LAS BOMBAS.
    /// </summary>
    public static string TipsButtonKickBombsTitlteText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "BOTAO DE CHUTAR BOMBAS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "BUTTON TO KICK BOMBS"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "BOUTON POUR KICK BOMBS"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "BOTON PARA GOLPEAR LAS BOMBAS"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Kick-bombs description, kept in mixed case. For an unknown language, callers receive an
    /// empty string in place of null.
    /// </summary>
    public static string TipsButtonKickBombsDescriptionText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "Este te permite chutar todas as bombas na arena, voce pode encontrar este poder no mapa ou comprando em nossa loja."; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "This allows you to kick all the bombs in the arena, you can find this power on the map or buy in our store."; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "Cela vous permet de lancer toutes les bombes dans l'arene, vous pouvez trouver ce pouvoir sur la carte ou acheter dans notre magasin."; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Esto le permite patear todas las bombas en la arena, puede encontrar esta potencia en el mapa o comprar en nuestra tienda.";break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret;
    }

    /// <summary>
    /// Title for the remote-control detonation button tip. It is upper-cased like the other titles.
    /// </summary>
    public static string TipsButtonExplodeRemoteControlledBombsTitlteText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "BOTAO CONTROLE REMOTO"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "BUTTON REMOTE CONTROL"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "TELECOMMANDE DE BOUTON"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "BOTON DE CONTROL REMOTO"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Remote-control description, returned as written. Note that the method name ends in
    /// ControlledDescription, not ControlledBombsDescription like its title method.
    /// </summary>
    public static string TipsButtonExplodeRemoteControlledDescriptionText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "Este te permite explodir suas bombas com frequencia remota, este poder esta disponivel no mapa ou em nossa loja."; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "This allows you blow up your remote controlled bombs, this power is available on the map or in our store."; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "Cela vous permet de faire exploser vos bombes telecommandees, cette puissance est disponible sur la carte ou dans notre magasin."; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Esto le permite volar sus bombas controladas a distancia, esta potencia esta disponible en el mapa o en nuestra tienda.";break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret;
    }

    /// <summary>
    /// Title for the explosive-mine button tip. For PORTUGUESE it returns BOTAO DE CRIAR MINAS
    /// EXPLOSIVAS.
    /// </summary>
    public static string TipsButtonCreateMinesTitlteText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "BOTAO DE CRIAR MINAS EXPLOSIVAS"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "BUTTON TO CREATE EXPLOSIVE MINES"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "BOUTON POUR CREER DES MINES EXPLOSIVES"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "BOTON PARA CREAR MINAS EXPLOSIVAS"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Mine-creation description, returned as written. Its wording mirrors the light-grenade
    /// description further down and differs only in the item named.
    /// </summary>
    public static string TipsButtonCreateMinesDescriptionText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "Este botao te permite criar minas explosivas, este item esta disponivel em nossa loja e trabalha junto com suas bombas."; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "This button allows you to create explosive mines, this item is available in our store and works together with your bombs."; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "Ce bouton vous permet de creer des mines explosives, cet objet est disponible dans notre magasin et fonctionne avec vos bombes."; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Este boton te permite crear minas explosivas, este articulo esta disponible en nuestra tienda y funciona junto con tus bombas.";break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret;
    }

    /// <summary>
    /// Title for the light-grenade button tip. It is upper-cased like the other titles.
    /// </summary>
    public static string TipsButtonCreateFlashBangsTitlteText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "BOTAO CRIAR GRANADAS DE LUZ"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "BUTTON CREATE LIGHT GRENADES"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "BOUTON CREER DES GRENADES LUMINEUSES"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "BOTON CREAR GRANADAS LIGERAS"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Light-grenade description, returned in mixed case like the other button descriptions.
    /// </summary>
    public static string TipsButtonCreateFlashBangsDescriptionText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "Este botao te permite criar granadas de luz, este item esta disponivel em nossa loja e trabalha junto com suas bombas."; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "This button allows you to create light grenades, this item is available in our store and works together with your bombs."; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "Ce bouton vous permet de creer des grenades legeres, cet article est disponible dans notre magasin et fonctionne avec vos bombes."; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Este boton te permite crear granadas ligeras, este articulo esta disponible en nuestra tienda y funciona junto con tus bombas.";break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret;
    }
    /// <summary>
    /// Heading that opens the multiplayer part of the tips. For FRENCH it returns CONSEILS
    /// MULTIJOUEUR.
    /// </summary>
    public static string TipsMultiplayerTitlteText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "DICAS MULTIJOGADOR"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "MULTIPLAYER TIPS"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "CONSEILS MULTIJOUEUR"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "CONSEJOS MULTIJUGADOR"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Intro under the multiplayer heading. Like the player-tips intro, it goes through ToUpper, so
    /// it does not follow the mixed-case pattern of the button descriptions.
    /// </summary>
    public static string TipsMultiplayerDescriptionText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "AGORA VAMOS TE MOSTRAR ALGUMAS FUNCOES NO MODO MULTIJOGADOR"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "NOW WE'LL SHOW YOU SOME FUNCTIONS IN THE MULTIPLAYER MODE"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "MAINTENANT, NOUS VOUS MONTRERONS QUELQUES FONCTIONS EN MODE MULTIJOUEUR"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "AHORA MOSTRAREMOS ALGUNAS FUNCIONES EN EL MODO MULTIJUGADOR"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Title for the start-round button tip. For ENGLISH it returns BUTTON START ROUND.
    /// </summary>
    public static string TipsButtonStartRoundTitlteText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "BOTAO DE INICIAR PARTIDA"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "BUTTON START ROUND"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "BOUTON COMMENCER ROND"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "BOTON COMENZAR RONDA"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }

    /// <summary>
    /// Start-round description, returned in mixed case. The minimum of 1 connected player appears
    /// only as text in the literals and is not checked by this code.
    /// </summary>
    public static string TipsButtonStartRoundDescriptionText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "Quando voce estiver em uma partida multijogador privada e pelo menos 1 jogador se conectar voce pode iniciar a partida."; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "When you are in a private multiplayer game and at least 1 player connects you can start the game."; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "Lorsque vous etes dans un jeu multijoueur prive et qu'au moins 1 joueur se connecte, vous pouvez commencer la partie."; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "Cuando estas en un juego privado multijugador y al menos 1 jugador se conecta, puedes comenzar el juego.";break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret;
    }

    /// <summary>
    /// Title for the ready-toggle tip, upper-cased. With SPAINISH selected, it returns PALANCA
    /// LISTO PARA COMENZAR.
    /// </summary>
    public static string TipsToggleReadyTitlteText_Return()
    {
        string _ret = null;
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE: _ret = "ALTERNADOR DE PRONTO PARA PARTIDA"; break;
            case GameSettings.LanguageSettingTypes.ENGLISH: _ret = "TOGGLE READY TO START"; break;
            case GameSettings.LanguageSettingTypes.FRENCH: _ret = "TOGGLE PRET A COMMENCER"; break;
            case GameSettings.LanguageSettingTypes.SPAINISH: _ret = "PALANCA LISTO PARA COMENZAR"; break;
        }
        if (string.IsNullOrEmpty(_ret))
        {
            _ret = string.Empty;
        }
        return _ret.ToUpper();
    }
    #endregion
}
