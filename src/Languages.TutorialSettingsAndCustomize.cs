/*
 * Builds the on-screen captions for the ranking, settings and avatar customization tutorials. Each
 * method picks one of four hard-coded translations from GameSettings.LanguageSettingType every
 * time it is called. Every method follows the same path: start from null, switch on the language
 * setting, replace a missing result with an empty string, then uppercase it. No state is stored
 * here, so a language change takes effect on the next call with no reset. Several captions carry
 * inline color tags that pass through the uppercasing step along with the visible text.
 */
using UnityEngine;

public static partial class Languages
{


    /// <summary>
    /// Returns the caption pointing at the close button of the player details view on the ranking
    /// screen. With ENGLISH selected, the switch assigns "AND TO CLOSE JUST TOUCH ON THIS BUTTON",
    /// and ToUpper returns it unchanged because it is already uppercase.
    /// </summary>
    public static string TutorialRankingClosePlayerDetailsText_Return()
    {
        // Null marks "no case matched". It stays null for any LanguageSettingTypes value outside
        // the four cases below, because the switch has no default branch.
        string _value = null;
        // The setting is read once per call and not cached, so two calls on either side of a
        // language change return captions in different languages. The Spanish branch matches the
        // enum member SPAINISH exactly as it is spelled in GameSettings.
        switch (GameSettings.LanguageSettingType) {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "E PARA FECHAR APENAS TOQUE NESTE BOTAO";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "AND TO CLOSE JUST TOUCH ON THIS BUTTON";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "ET DE FERMER SEULEMENT SUR CE BOUTON";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "Y CERRAR SOLO TOCAR EN ESTE BOTON";
                break;
        }
        // Turns the unmatched-language null into an empty string so the ToUpper call below does
        // not throw on null. Callers therefore always get a string, possibly empty, never null. An
        // empty literal in a case would take this same path.
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        // Uppercasing happens here rather than in the literals, so a translation added in
        // lowercase still comes back in capitals. String.ToUpper uses the current culture, so for
        // letters such as i the result can depend on the culture the device runs under.
        return _value.ToUpper();
    }



    /// <summary>
    /// Caption introducing the settings popup. With FRENCH selected it returns "CECI EST VOTRE
    /// FENETRE DE REGLAGES". Only the Portuguese wording says popup; the other three say window.
    /// </summary>
    public static string TutorialSettingsThisIsPopupSettingsText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType) {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "ESTE E SEU POPUP DE CONFIGURACOES";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "THIS IS YOUR WINDOW OF SETTINGS";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "CECI EST VOTRE FENETRE DE REGLAGES";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "ESTA ES SU VENTANA DE CONFIGURACIONES";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption announcing that the following steps will walk through the settings. For a language
    /// value outside the four cases it returns an empty string, so a caller that displays it shows
    /// no text rather than failing.
    /// </summary>
    public static string TutorialSettingsWeWillShowText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "NOS IREMOS MOSTRAR O QUE VOCE PODE FAZER AQUI";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "WE WILL SHOW WHAT YOU CAN DO HERE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "NOUS MONTRERONS CE QUE VOUS POUVEZ FAIRE ICI";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "MOSTRAREMOS LO QUE PUEDES HACER AQUI";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }



    /// <summary>
    /// Caption for the graphics adjustment control. None of these four strings contains markup.
    /// ToUpper therefore changes only letters, and the commas and spaces come back exactly as
    /// written.
    /// </summary>
    public static string TutorialSettingsAdjustGraphicsText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "PARA AJUSTAR OS GRAFICOS, VOCE PRECISA TOCAR AQUI";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "TO ADJUST THE GRAPHICS, YOU NEED TO TOUCH HERE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "POUR AJUSTER LES GRAPHIQUES, VOUS DEVEZ TOUCHER ICI";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "PARA AJUSTAR LOS GRAFICOS, NECESITA TOCAR AQUI";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }




    /// <summary>
    /// Caption for the performance limit control. The text links lower performance to a lower phone
    /// temperature. Each translation is one long literal with no line breaks, so any wrapping is
    /// left to whatever displays the returned string.
    /// </summary>
    public static string TutorialSettingsAdjustGamePerformanceText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "AQUI VOCE LIMITA A PERFORMANCE DO JOGO. MENOR PERFORMANCE MENOR TEMPERATURA DO SMARTPHONE";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "HERE YOU LIMIT THE PERFORMANCE OF THE GAME. MINOR PERFORMANCE LOWER TEMPERATURE OF THE SMARTPHONE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "ICI VOUS LIMITEZ LA PERFORMANCE DU JEU. MINOR PERFORMANCE TEMPERATURE INFERIEURE DU SMARTPHONE";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "AQUI LIMITA EL RENDIMIENTO DEL JUEGO. MENOR RENDIMIENTO BAJA TEMPERATURA DEL SMARTPHONE";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }



    /// <summary>
    /// Caption for the bloom toggle. The warning clause is wrapped in a color tag opened with
    /// &lt;#ff0018&gt; and closed with &lt;/color&gt;. After ToUpper the caller receives
    /// &lt;#FF0018&gt; and &lt;/COLOR&gt;, because uppercasing affects the markup as well as the
    /// visible text. An edited translation must keep both the opening and the closing tag.
    /// </summary>
    public static string TutorialSettingsBloomEffectText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "VOCE PODE USAR OU NAO O EFEITO BLOOM AQUI, TOCANDO NO ALTERNADOR (<#ff0018>ESTE EFEITO AFETA MUITO A PERFORMANCE</color>)";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "YOU CAN USE BLOOM EFFECT OR NO HERE, TOUCHING THE TOGGLE (<#ff0018>THIS EFFECT AFFECTS A LOT THE PERFORMANCE</color>)";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "VOUS POUVEZ UTILISER L'EFFET BLOOM OU PAS ICI, TOUCHER LA BASCULE (<#ff0018>CET EFFET AFFECTE BEAUCOUP LA PERFORMANCE</color>)";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "USTED PUEDE UTILIZAR EL EFECTO BLOOM O NO AQUI, TOCAR TOGGLE (<#ff0018>ESTE EFECTO AFECTA MUCHO EL RENDIMIENTO</color>)";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption for the FPS display toggle. The French text uses a different abbreviation for frames
    /// per second than the others. These are fixed literals: nothing here reads, formats or
    /// computes a frame rate.
    /// </summary>
    public static string TutorialSettingsFPSText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "SE VOCE QUISER VER OS FPS APENAS TOQUE NESTE ALTERNADOR";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "IF YOUR WANT TO SEE THE FPS JUST TOUCH ON THIS TOGGLE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "SI VOUS VOULEZ VOIR LE SPF JUSTE TOUCHER SUR CETTE BASCULE";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "SI QUIERES VER EL FPS SOLO TOCAR EN ESTA PALANCA";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }




    /// <summary>
    /// Caption for the language selector. The language is read at call time, so after the player
    /// switches language here, the next caption requested from this class comes back in the new
    /// language. No refresh step is needed in this code.
    /// </summary>
    public static string TutorialSettingsChangeLanguageText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "AGORA VOCE PODE ALTERAR O IDIOMA TOCANDO AQUI";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "NOW YOU CAN CHANGE THE LANGUAGE TOUCHING HERE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "MAINTENANT, VOUS POUVEZ CHANGER LA LANGUE TOUCHING ICI";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "AHORA PUEDES CAMBIAR EL IDIOMA TOCANDO AQUI";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }




    /// <summary>
    /// Caption for the sound on/off control. The apostrophe in "DON'T" and the question mark need
    /// no escaping inside a C# double-quoted literal; only a double quote or a backslash would.
    /// </summary>
    public static string TutorialSettingsSoundOnOffText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "NAO QUER SONS? APENAS TOQUE AQUI";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "DON'T WANT SOUND? JUST TOUCH HERE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "VOUS NE VOULEZ PAS LE SON? JUST TOUCH ICI";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "NO QUIERO SONIDO? SOLO TOCAR AQUI";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }




    /// <summary>
    /// Caption for the shader quality toggle. Its highlighted clause uses the &lt;#00ff48&gt; tag.
    /// In this file that tag wraps benefits and instructions, while &lt;#ff0018&gt; wraps costs and
    /// requirements. The French literal contains Ê, which ToUpper leaves as is because it is
    /// already uppercase.
    /// </summary>
    public static string TutorialSettingsShadersText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "VOCE PODE ESCOLHER EM USAR OU NAO SHADERS MAXIMO, ISSO PODE SER BOM PARA <#00ff48>AUMENTAR A PERFORMANCE</color>";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "YOU CAN CHOOSE THAN USE OR NO ULTRA SHADERS, THIS CAN BE GOOD TO <#00ff48>INCREASE THE PERFORMANCE</color>";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "VOUS POUVEZ CHOISIR QUE L'UTILISATION OU AUCUN SHADERS ULTRA, CECI PEUT ÊTRE BON POUR <#00ff48>AUGMENTER LA PERFORMANCE</color>";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "USTED PUEDE ESCOGER QUE USAR O SIN ULTRA SHADERS, ESTO PUEDE SER BUENO PARA <#00ff48>AUMENTAR EL RENDIMIENTO</color>";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }



    /// <summary>
    /// Caption for the dynamic shadows toggle, again with a &lt;#00ff48&gt; span around the
    /// performance benefit. In all four literals the closing &lt;/color&gt; is the last text, so
    /// nothing follows the colored span.
    /// </summary>
    public static string TutorialSettingsShadowsText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "DECIDA EM USAR O NAO SOMBRAS DINAMICAS, ISSO PODE <#00ff48>AJUDAR NA PERFORMANCE</color>";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "DECIDE TO USE OR NOT DYNAMIC SHADOWS, THIS CAN <#00ff48>HELP IN THE PERFORMANCE</color>";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "DECIDER D'UTILISER OU NON DES OMBRES DYNAMIQUES, CELA PEUT <#00ff48>AIDER A LA PERFORMANCE</color>";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "DECIDA UTILIZAR O NO LAS SOMBRAS DINAMICAS, ESTO PUEDE <#00ff48>AYUDAR EN EL RENDIMIENTO</color>";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption for the distortion effect shown when a bomb explodes. It ends with a &lt;#ff0018&gt;
    /// span about its cost. In every translation only the closing phrase about performance is
    /// inside the tag.
    /// </summary>
    public static string TutorialSettingsShockWaveEffectText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "QUANDO A BOMBA EXPLODE GERA UM EFEITO DE DISTORCAO NA TELA BEM BONITO, POREM USA <#ff0018>BASTANTE A PERFORMANCE</color>";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "WHEN THE PUMP EXPLODES GENERATES AN EFFECT OF DISTORTION ON THE SCREEN WELL BEAUTIFUL, BUT USES <#ff0018>ENOUGH PERFORMANCE</color>";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "QUAND LA EXPLOSION DE LA POMPE GENERE UN EFFET DE DISTORSION SUR L'ECRAN BIEN, MAIS UTILISE <#ff0018>DES PERFORMANCES ASSEZ</color>";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "CUANDO LA BOMBA EXPLORA GENERA UN EFECTO DE DISTORSION EN LA PANTALLA BIEN HERMOSA, PERO SE USA <#ff0018>SUFICIENTE RENDIMIENTO</color>";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }



    /// <summary>
    /// Caption that introduces the joystick setup. Inside a &lt;#00ff48&gt; span it tells the
    /// player to swipe in the middle of the screen to change menu. The English, French and Spanish
    /// texts say to swipe left; the Portuguese text names no direction.
    /// </summary>
    public static string TutorialSettingsJoystickText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "NOS VAMOS MOSTRAR AGORA COMO SELECIONAR SEU CONTROLE (<#00ff48>APENAS ARRASTE O DEDO NO MEIO DA TELA PARA A MUDAR O MENU</color>)";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "WE WILL SHOW NOW HOW TO SET YOUR JOYSTICK (<#00ff48>JUST SWIPE THE FINGER TO LEFT IN THE MIDDLE OF SCREEN TO CHANGE THE MENU</color>)";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "NOUS ALLONS MONTRER MAINTENANT COMMENT REGLER VOTRE JOYSTICK (<#00ff48>JUSTE SWIPE LE DOIGT A GAUCHE AU MILIEU DE L'ECRAN POUR CHANGER LE MENU</color>)";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "MOSTRAREMOS AHORA COMO CONFIGURAR SU JOYSTICK (<#00ff48> SOLO ABRA EL DEDO A LA IZQUIERDA EN EL CENTRO DE LA PANTALLA PARA CAMBIAR EL MENU</color>)";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption for the joystick type selector, with no markup. With PORTUGUESE selected it returns
    /// "VOCE PODE SELECIONAR SEU TIPO DE CONTROLE AQUI".
    /// </summary>
    public static string TutorialSettingsYouCanSetYourJoystickText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "VOCE PODE SELECIONAR SEU TIPO DE CONTROLE AQUI";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "YOU CAN SET YOUR JOYSTICK TYPE HERE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "VOUS POUVEZ REGLER VOTRE TYPE DE JOYSTICK ICI";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "PUEDES CONFIGURAR TU TIPO DE JOYSTICK AQUI";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }




    /// <summary>
    /// Caption for the left-handed or right-handed layout choice. Each case ends in break, as C#
    /// requires, so exactly one literal is assigned, and the order of the cases has no effect on
    /// the result.
    /// </summary>
    public static string TutorialSettingsHandedText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "ESCOLHA O LADO PARA DESTRO OU CANHOTO";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "CHOOSE SIDE TO THE LEFT OR RIGHT HANDED";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "CHOISISSEZ LE COTE A GAUCHE OU A DROITE";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "ELIJA EL LADO A LA IZQUIERDA O LA DERECHA";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }






    /// <summary>
    /// Greeting caption that opens the avatar customization captions in this class. It reads the
    /// language setting fresh like the others, so no setup call is needed before it.
    /// </summary>
    public static string TutorialCustomizeAvatarThisIsYourAvatarPlaceText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "OLA, ESTE E O LOCAL PARA VOCE MODIFICAR E DEIXAR SEU AVATAR EXCLUSIVO";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "HEY, THIS IS THE PLACE TO CUSTOMIZE AND KEEP YOUR AVATAR EXCLUSIVE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "HEY, C'EST LA PLACE POUR PERSONNALISER ET GARDER VOTRE AVATAR EXCLUSIVE";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "HEY, ESTE ES EL LUGAR PARA PERSONALIZAR Y MANTENER SU AVATAR EXCLUSIVO";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption for the left-side customization buttons. Its &lt;#00ff48&gt; span explains that
    /// swiping a button steps the current item. The French literal contains Ô, which ToUpper keeps
    /// unchanged because it is already an uppercase letter.
    /// </summary>
    public static string TutorialCustomizeAvatarYouCanCustomizeALotText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "VOCE PODE MODIFICAR MUITAS COISAS NOS BOTOES A ESQUERDA (<#00ff48>OS BOTOES DEVEM SER ARRASTADOS PARA A DIREITA OU ESQUERDA PARA IR PARA O PROXIMO ITEM OU O ANTERIOR</color>)";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "YOU CAN CUSTOMIZE A LOT OF THINGS IN THE LEFT SIDE BUTTONS (<#00ff48>THE BUTTONS SHOULD BE SWIPED TO LEFT OR RIGHT TO INCREASE OR DECREASE CURRENT ITEM</color>)";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "VOUS POUVEZ PERSONNALISER BEAUCOUP DE CHOSES DANS LES BOUTONS CÔTE GAUCHE (<#00ff48>LES BOUTONS DEVRAIENT ETRE GLISSES VERS LA GAUCHE OU DROIT POUR AUGMENTER OU DIMINUER L'ARTICLE ACTUEL</color>)";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "PUEDE PERSONALIZAR MUCHAS COSAS EN LOS BOTONES LATERALES IZQUIERDOS (<#00ff48>LOS BOTONES DEBEN COLOCARSE A LA IZQUIERDA O DERECHA PARA AUMENTAR O DISMINUIR EL ARTICULO ACTUAL</color>)";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }






    /// <summary>
    /// Caption for the head item selector. With SPAINISH selected it returns "AQUI PUEDES CAMBIAR
    /// EL ARTICULO PRINCIPAL DE TU AVATAR", unchanged by ToUpper.
    /// </summary>
    public static string TutorialCustomizeAvatarChangeHeadItemText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "AQUI VOCE PODE MUDAR O ITEM NA CABECA DO SEU AVATAR";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "HERE YOU CAN CHANGE THE HEAD ITEM OF YOUR AVATAR";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "ICI VOUS POUVEZ CHANGER L'ARTICLE DE TETE DE VOTRE AVATAR";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "AQUI PUEDES CAMBIAR EL ARTICULO PRINCIPAL DE TU AVATAR";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption for the avatar color control. Its &lt;#ff0018&gt; span states that this item has to
    /// be bought. The requirement exists only as text here; this method checks no purchase or
    /// ownership state.
    /// </summary>
    public static string TutorialCustomizeAvatarChangeColorText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "E AQUI E PARA MUDAR A COR DO AVATAR (<#ff0018>VOCE PRECISA COMPRAR ESTE ITEM</color>)";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "AND HERE IS TO CHANGE THE COLOR OF AVATAR (<#ff0018>YOU NEED TO BUY THIS ITEM</color>)";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "ET IL FAUT CHANGER LA COULEUR D'AVATAR (<#ff0018>VOUS DEVEZ ACHETER CET ARTICLE</color>)";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "Y AQUI HAY QUE CAMBIAR EL COLOR DE AVATAR (<#ff0018>NECESITA COMPRAR ESTE ARTÍCULO</color>)";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption introducing the color table. It has no markup and no placeholders, so the returned
    /// text is fixed per language and never includes the current color.
    /// </summary>
    public static string TutorialCustomizeAvatarThisIsTheTableColorText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "ESSA E A TABELA DE CORES, VOCE PODE FAZER SEU AVATAR EXCLUSIVO AQUI";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "THIS IS THE THE TABLE COLOR, YOU CAN DO YOU AVATAR EXCLUSIVE HERE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "C'EST LA COULEUR DE LA TABLE, VOUS POUVEZ FAIRE AVATAR EXCLUSIVE ICI";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "ESTE ES EL COLOR DE LA MESA, PUEDES HACER AVATAR AQUI EXCLUSIVO AQUI";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption for choosing a color in the table. With ENGLISH it returns "YOU CAN SELECT COLOR
    /// HERE". The saturation caption after it begins with AND and continues this sentence.
    /// </summary>
    public static string TutorialCustomizeAvatarYouCanSelectColorHereText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "VOCE PODE SELECIONAR A COR AQUI";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "YOU CAN SELECT COLOR HERE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "VOUS POUVEZ SELECTIONNER LA COULEUR ICI";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "PUEDES SELECCIONAR EL COLOR AQUI";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption for the saturation control. Each translation opens with a conjunction (E, AND, ET,
    /// Y), so it reads as a continuation of the previous caption rather than as a sentence on its
    /// own.
    /// </summary>
    public static string TutorialCustomizeAvatarYouCanSelectSaturationHereText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "E AQUI A SATURACAO";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "AND HERE THE SATURATION";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "ET ICI LA SATURATION";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "Y AQUI LA SATURACION";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }






    /// <summary>
    /// Caption stating there are 4 color options. The 4 is literal text in each translation, not a
    /// computed count. The four captions that follow cover clothes, gloves and shoes, front and
    /// back prints, and skin. Changing the number of options means editing all four literals here
    /// as well.
    /// </summary>
    public static string TutorialCustomizeAvatarFourOptionsToChangeColorText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "HA 4 OPCOES DE CORES PARA MUDAR, VOCE APENAS PRECISA TOCAR NOS PROXIMOS ALTERNADORES";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "THERE IS 4 OPTIONS TO CHANGE THE COLOR, YOU JUST NEED TO TOUCH IN THE NEXT TOGGLES SHOW";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "IL EXISTE 4 OPTIONS POUR CHANGER LA COULEUR, VOUS AVEZ BESOIN DE TOUCHER AU PROCHAIN SALON TOGGLES";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "HAY 4 OPCIONES PARA CAMBIAR EL COLOR, SOLO NECESITAS TOCAR EN LA PROXIMA EXAMEN DE LAS PALANCAS";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }






    /// <summary>
    /// Caption for the first of those four color options, the clothes. It is a short noun phrase
    /// rather than a sentence, and the caller receives it uppercased like the rest.
    /// </summary>
    public static string TutorialCustomizeAvatarTheClothsColorText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "A COR DAS ROUPAS";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "THE CLOTHES COLOR";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "LA COULEUR DES VETEMENTS";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "EL COLOR DE LA ROPA";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }






    /// <summary>
    /// Caption for the second color option, gloves and shoes. The Portuguese word differs from the
    /// plain "shoes" of the other three. Each translation is an independent literal, so wording can
    /// differ per language.
    /// </summary>
    public static string TutorialCustomizeAvatarTheGlovesAndShoesColorText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "AS LUVAS E OS TENIS";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "THE GLOVES AND SHOES";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "LES GANTS ET LES CHAUSSURES";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "LOS GUANTES Y ZAPATOS";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }






    /// <summary>
    /// Caption for the third color option, the prints on the front and back. With FRENCH selected
    /// it returns "LES IMPRESSIONS AVANT ET ARRIERE".
    /// </summary>
    public static string TutorialCustomizeAvatarTheBackandFrontLogosColorText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "AS ESTAMPAS NA FRENTE E ATRAS";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "THE PRINTS IN FRONT AND BEHIND";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "LES IMPRESSIONS AVANT ET ARRIERE";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "LAS IMPRESIONES DELANTERAS Y DETRAS";
                break;
        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }






    /// <summary>
    /// Caption for the last color option, the skin. Each translation starts with a phrase for "and
    /// finally" (E POR ULTIMO, AND FINALLY, ET ENFIN, Y FINALMENTE), which closes the sequence
    /// started by the 4-option caption.
    /// </summary>
    public static string TutorialCustomizeAvatarTheSkinColorText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "E POR ULTIMO A PELE";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "AND FINALLY THE SKIN";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "ET ENFIN LA PEAU";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "Y FINALMENTE LA PIEL";
                break;

        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }




    /// <summary>
    /// Caption for the control that changes the avatar's genre, as the texts put it. It has no
    /// markup, so the result is the literal in capitals, or an empty string for an unmatched
    /// language.
    /// </summary>
    public static string TutorialCustomizeAvatarChangeGenreText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "MUDE O GENERO DO AVATAR AQUI";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "CHANGE THE GENRE OF AVATAR HERE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "CHANGER LE GENRE D'AVATAR ICI";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "CAMBIA EL GENERO DE AVATAR AQUI";
                break;

        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption for the bomb style selector, offering touch or swipe. With PORTUGUESE it returns
    /// "QUER BOMBAS DIFERENTES? TOQUE OU ARRASTE O DEDO AQUI".
    /// </summary>
    public static string TutorialCustomizeAvatarWantDifferentBombsText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "QUER BOMBAS DIFERENTES? TOQUE OU ARRASTE O DEDO AQUI";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "WANT DIFFERENT BOMBS? TOUCH OR SWIPE THE FINGER HERE";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "VOULEZ DES BOMBES DIFFERENTES? TOUCHER OU SWIPE LE DOIGT ICI";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "QUIERES BOMBAS DIFERENTES? TOQUE O DESLICE EL DEDO AQUI";
                break;

        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





    /// <summary>
    /// Caption for avatar powerups. Its &lt;#ff0018&gt; span says they last 10 rounds. The 10 is
    /// fixed text in all four literals and nothing here reads it from a setting, so a different
    /// duration means editing each translation by hand. The Í in the Spanish literal passes through
    /// ToUpper unchanged.
    /// </summary>
    public static string TutorialCustomizeAvatarBoostAvatarWithPowerupsText_Return()
    {
        string _value = null;
        switch (GameSettings.LanguageSettingType)
        {

            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                _value = "E AQUI VOCE PODE MELHORAR SEU AVATAR COM ALGUNS PODERES (<#ff0018>DURA POR 10 PARTIDAS</color>)";
                break;

            case GameSettings.LanguageSettingTypes.ENGLISH:
                _value = "AND HERE YOU CAN BOOST YOUR AVATAR WITH SOME POWERUPS (<#ff0018>USABLE FOR 10 ROUNDS</color>)";
                break;

            case GameSettings.LanguageSettingTypes.FRENCH:
                _value = "ET ICI VOUS POUVEZ BOOST VOTRE AVATAR AVEC CERTAINES POUVOIRS (<#ff0018>UTILISABLE POUR 10 ROUNDS</color>)";
                break;

            case GameSettings.LanguageSettingTypes.SPAINISH:
                _value = "Y AQUÍ PUEDES INCREMENTAR TU AVATAR CON ALGUNOS PODERES (<#ff0018>USABLE PARA 10 RONDAS</color>)";
                break;

        }
        if (string.IsNullOrEmpty(_value)) _value = string.Empty;
        return _value.ToUpper();
    }





}
