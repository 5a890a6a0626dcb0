public static partial class Languages
{
	/// <summary>
	/// Returns the tip text for the multiplayer ready toggle in the language held by
	/// GameSettings.LanguageSettingType. The setting is read on every call and nothing is cached.
	/// If the setting changes, the next call returns the new language. A label that stored an
	/// earlier result keeps the old text until it asks again.
	/// </summary>
	public static string TipsToggleReadyDescriptionText_Return() 
	{	
		string returnText = null;
		
		// This switch has no default branch. Only the four listed enum members assign text. Any
		// other value of LanguageSettingType leaves returnText null, and the guard below handles
		// that.
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Quando voce estiver em uma partida multijogador dedicada marque este alternador para informar aos outros que voce esta pronto para jogar.";

				// C# does not allow a non-empty case to fall through into the next one. Deleting
				// this break would stop the file from compiling rather than quietly pick up the
				// next language's text.
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "When you're in a dedicated multiplayer game, check this toggle to let all know you're ready to play.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Lorsque vous etes dans un jeu multijoueur dedie, verifiez cette option pour que tout le monde sache que vous etes pret a jouer.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Cuando estes en un juego multijugador dedicado, revisa este boton para que todos sepan que estas listo para jugar.";

				break;
		}
		
        // An unmatched language turns into string.Empty here, so callers can assign the result to
        // a label or concatenate it without a null check. None of the literals is empty, so this
        // branch only runs when no case matched.
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		// Description texts are returned in their stored mixed case. Only the title methods force
		// upper case.
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the chat-button tip. It is built like the description methods,
	/// except that the result goes through ToUpper before it is returned.
	/// </summary>
	public static string TipsButtonChatTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "BOTAO DE CHAT";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "CHAT BUTTON";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "BOUTON CHAT";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "BOTON CHAT";

				break;
		}
		
        // This guard must come before the ToUpper call below. For an unmatched language,
        // returnText is still null here, and calling ToUpper on null would throw
        // NullReferenceException instead of returning an empty title.
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		// ToUpper() with no argument uses the current culture's casing rules. All four literals
		// are already upper case, so it returns an equal string for them. It only changes text if
		// a literal with lowercase letters is added: "Chat" would become "CHAT", and under a
		// Turkish culture a lowercase i would become a dotted capital İ.
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the body text that goes with the chat-button heading. It says that messages go to
	/// players connected in the same room. It uses the same four-language lookup and empty-string
	/// fallback, and skips case conversion.
	/// </summary>
	public static string TipsButtonChatDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Utilize este botao para interagir enviando mensagens aos jogadores conectados na mesma sala que voce.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "Use this button to interact by sending messages to the players connected in the same room as you.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Utilisez ce bouton pour interagir en envoyant des messages aux joueurs connectes dans la meme salle que vous.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Utiliza este boton para interactuar enviando mensajes a los jugadores conectados en la misma sala que tu.";

				break;
		}
		
        // string.IsNullOrEmpty is true for both null and "". In the no-match example, returnText
        // is null, the test is true, and the method returns "".
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the lost-connection tip. Steps: look up by language, replace a miss
	/// with an empty string, then upper-case.
	/// </summary>
	public static string TipsLostConnectionTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			// Case order has no effect. Each case ends in break, and only the member equal to the
			// current setting runs.
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PERDA DE CONEXAO";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "LOST CONNECTION";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "CONNEXION PERDUE";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "CONEXION PERDIDA";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		// With no language matched, this line computes "".ToUpper(), which is "". The caller gets
		// an empty heading rather than an exception.
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the explanation of the lost-connection icon. Each literal has an all-caps sentence
	/// inside otherwise mixed-case text. This method applies no case conversion, so that casing is
	/// shown exactly as written.
	/// </summary>
	public static string TipsLostConnectiontDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Quando ver esse icone significa que a conexao foi perdida, aguarde que vamos validar sua partida caso nao seja falha na sua conexao. JAMAIS DESCONECTE DE PROPOSITO!";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "When you see this icon means that the connection has been lost, wait until we will validate your match if it is not a failure in your connection. NEVER DISCONTINUE PURPOSE!";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Lorsque vous voyez cette icone signifie que la connexion a ete perdue, attendez jusqu'a ce que nous validions votre correspondance si ce n'est pas un echec dans votre connexion. NE JAMAIS CESSER D'OBJECTIF!";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Cuando vea que este ícono significa que se perdio la conexion, espere hasta que validemos su coincidencia si no es un error en su conexion. NUNCA DESCONTINUAR EL PROPOSITO!";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the powerup section of the tips. Most of the methods after it come
	/// in pairs, a heading and a body text for each box. Each method reads the language setting on
	/// its own, so a pair fetched around a language change could come back in two different
	/// languages.
	/// </summary>
	public static string TipsPowerupsTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "DICAS DE PODERES";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "POWERUP TIPS";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "CONSEILS DE PUISSANCE";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "CONSEJOS DE PODERES";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the opening body text for the powerup section. The Portuguese literal has no final
	/// period, while the other three have one. The text is returned exactly as stored, so the
	/// difference is visible on screen.
	/// </summary>
	public static string TipsPowerupsDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Todo jogo bom tem poderes, por isso veja os disponiveis para voce";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "Every good game has powerups, so check out the available ones for you.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Chaque bon jeu a des bonus, alors verifiez ceux qui sont disponibles pour vous.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Cada buen juego tiene poderes especiales, así que echa un vistazo a los disponibles para ti.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the speed box. Like every title method here, it returns "" rather
	/// than null for an unmatched language.
	/// </summary>
	public static string TipsPowerupSpeedTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER DE VELOCIDADE";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "SPEED POWERUP";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUISSANCE DE VITESSE";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "POTENCIA DE VELOCIDAD";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the speed box description. The figure 10% is fixed text inside each literal and is
	/// not read from any gameplay value. If the speed step changes elsewhere, all four strings must
	/// be edited to match.
	/// </summary>
	public static string TipsPowerupSpeedDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa aumenta em 10% sua velocidade para cada uma que voce pegar isso ajuda voce a atacar e se defender dos adversarios.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box increases your speed by 10% for each one you take it helps you to attack and defend your opponents.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette case augmente votre vitesse de 10% pour chacun que vous prenez, cela vous aide a attaquer et a defendre vos adversaires.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Este recuadro aumenta tu velocidad en un 10% por cada uno que tomes y te ayuda a atacar y defender a tus oponentes.";

				break;
		}
		
        // The guard only matters for a language outside the four cases. Each matched literal is
        // non-empty, so it passes through unchanged.
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the kick-bombs box. The matching body text comes from
	/// TipsPowerupSpeedKickBombsDescriptionText_Return. That method's name contains Speed, but its
	/// text is about kicking bombs.
	/// </summary>
	public static string TipsPowerupKickBombsTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER DE CHUTAR BOMBAS";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "KICK BOMBS POWERUP";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "COUP DE BOMBE PUISSANCE";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER DE PATEAR BOMBAS";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the kick-bombs body text. It says every bomb in the arena can be kicked, and it is
	/// returned in stored case.
	/// </summary>
	public static string TipsPowerupSpeedKickBombsDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa permite que voce chute todas as bombas disponiveis na arena, podendo atacar os adversarios de longe.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box allows you to kick all the bombs available in the arena, and you can attack your opponents from afar.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette boite vous permet de lancer toutes les bombes disponibles dans l'arene, et vous pouvez attaquer vos adversaires de loin.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta caja te permite patear todas las bombas disponibles en la arena, y puedes atacar a tus oponentes desde lejos.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the push-bombs box. Its body text comes from
	/// TipsPowerupSpeedPushBombsDescriptionText_Return just below.
	/// </summary>
	public static string TipsPowerupPushBombsTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER DE EMPURRAR BOMBAS";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "PUSH BOMBS POWERUP";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUSH BOMBES PUISSANCE";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER EMPUJE LAS BOMBAS";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the push-bombs body text, two sentences long. The second sentence warns that a
	/// cornered character without the box may surrender.
	/// </summary>
	public static string TipsPowerupSpeedPushBombsDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa permite que voce empurre bombas com maior facilidade, permitindo escapar de explosoes ou quando ficar cercado em um canto. Sem ela seu personagem pode desistir e se entregar se estiver encurralado.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box allows you to push bombs more easily, allowing you to escape from explosions or when you are surrounded in a corner. Without it your character may give up and surrender if cornered.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				// This French literal includes ê, and other literals in this file include í, while
				// most text here is written without accents. The source file must keep an encoding
				// that preserves these characters.
				returnText = "Cette boite vous permet de pousser plus facilement les bombes, vous permettant d'echapper aux explosions ou lorsque vous êtes dans un coin. Sans cela votre personnage peut abandonner et se rendre si accule.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta caja le permite empujar las bombas con mas facilidad, lo que le permite escapar de las explosiones o cuando esta rodeado en una esquina. Sin el, tu personaje puede rendirse y rendirse si es arrinconado.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the max-bombs box. In English the word POWERUP comes first here,
	/// while the speed heading puts it last. Only the displayed text differs; both methods run the
	/// same steps.
	/// </summary>
	public static string TipsPowerupMaxBombsTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER DE QUANTIDADE DE BOMBAS";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "POWERUP MAX BOMBS";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUISSANCE MAX BOMBES";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER BOMBAS MAX";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the max-bombs body text. The increase of 1 is written into each literal and not
	/// computed from any bomb limit. A gameplay change to that step would need four edits here.
	/// </summary>
	public static string TipsPowerupMaxBombsDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa permite aumentar em 1 a quantidade de bombas disponiveis para voce criar na arena.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box allows you to increase by 1 the amount of bombs available for you to create in the arena.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette case vous permet d'augmenter de 1 la quantite de bombes disponibles pour vous creer dans l'arene.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta casilla te permite aumentar en 1 la cantidad de bombas disponibles para que puedas crear en la arena.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the explosion-range box. The ToUpper at the end leaves these already
	/// upper-case literals as they are.
	/// </summary>
	public static string TipsPowerupExplosionRangeTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER DE ALCANCE DE EXPLOSAO";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "POWERUP EXPLOSION RANGE";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUISSANCE REACH EXPLOSION";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER ALCANCE EXPLOSION";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the explosion-range body text. All four literals repeat the figure 30%, and no
	/// shared constant ties them together, so they must be kept in step by hand.
	/// </summary>
	public static string TipsPowerupExplosionRangeDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa aumenta em 30% o alcance da explosao das suas bombas, tenha cuidado se pegar muitas caixas dessas.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box increases the range of your bombs by 30%, be careful if you get many of those boxes.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette boite augmente la portee de vos bombes de 30%, soyez prudent si vous obtenez beaucoup de ces boites.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta caja aumenta el alcance de tus bombas en un 30%, ten cuidado si obtienes muchas de esas cajas.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the remote-controlled bomb box. Its French and Spanish literals are
	/// the longest of the regular headings, which matters only to the layout that shows them.
	/// </summary>
	public static string TipsPowerupBombRemoteControlledTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER BOMBA FREQUENCIA REMOTA";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "POWERUP BOMB REMOTE CONTROLLED";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUISSANCE BOMB TELECOMMANDEE";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER BOMBA CONTROLADA A DISTANCIA";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the remote-control body text. The English and French literals capitalize Bomb
	/// mid-sentence. That survives because description methods do no case conversion.
	/// </summary>
	public static string TipsPowerupBombRemoteControlledDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa muda suas bombas para frequencia remota, assim voce pode ativar a explosao quando quiser, tome cuidado para nao se explodir tambem.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box changes your Bomb to remote controlled, so you can activate the explosion any time you want, be careful not to explode too.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette boite change votre Bomb a la telecommande, ainsi vous pouvez activer l'explosion quand vous voulez, faites attention a ne pas exploser aussi.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta caja cambia tu bomba a control remoto, por lo que puedes activar la explosion en cualquier momento que desees, ten cuidado de no explotar tambien.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the confuse box. The Portuguese and Spanish cases assign the same
	/// literal, so those two settings show the same heading.
	/// </summary>
	public static string TipsPowerupConfuseTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER BIRUTA";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "CONFUSE POWERUP";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUISSANCE CONFUSE";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER BIRUTA";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the confuse body text. The text itself says it will not describe the effect, so
	/// nothing returned here explains what the box does in play.
	/// </summary>
	public static string TipsPowerupConfuseDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa muda o comportamento do seu jogador, deixando ele maluco. Nos nao vamos dar detalhes do que ela faz, nao queira descobrir por si mesmo.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box changes the behavior of your player, making him crazy. We will not give details of what it does, do not want to find out for yourself.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette case change le comportement de votre joueur, le rendant fou. Nous ne donnerons pas de details sur ce qu'il fait, nous ne voulons pas le decouvrir par vous-même.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta caja cambia el comportamiento de tu jugador, volviendolo loco. No daremos detalles de lo que hace, no quiero averiguarlo por usted mismo.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the gold powerup group. After it come the methods for the gold
	/// boxes: speed, kick, push, max bombs, explosion range and prevent-flashbang.
	/// </summary>
	public static string TipsPowerupGoldTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODERES DE OURO DICAS";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "GOLD POWERUPS TIPS";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "CONSEILS POUVOIRS D'OR";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "CONSEJOS DE PODERES DE ORO";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the opening body text for the gold group. None of the four literals ends with a
	/// period, and unlike the gold box descriptions, none mentions the store.
	/// </summary>
	public static string TipsPowerupGoldDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Poderes de ouro te dao uma vantagem enorme nas partidas";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "Golden powerups give you a huge advantage in matches";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Les bonus d'or vous donnent un enorme avantage dans les matchs";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Los poderes de oro te dan una gran ventaja en los partidos";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the gold speed box. It follows the same lookup, fallback and
	/// upper-casing as the regular speed heading.
	/// </summary>
	public static string TipsPowerupGoldSpeedTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER OURO DE VELOCIDADE";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "GOLD SPEED POWERUP";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUISSANCE OR DE VITESSE";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "POTENCIA ORO DE VELOCIDAD";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the gold speed body text: the match starts at maximum speed. Each literal then adds
	/// a sentence pointing to the store. Every gold box description in this file repeats that
	/// sentence, so rewording it means editing each one in all four languages.
	/// </summary>
	public static string TipsPowerupGoldSpeedDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa permite que voce inicie a partida com o maximo de velocide. Este item esta disponivel em nossa loja.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box allows you to start the game with the maximum speed. This item is available in our store.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette boite vous permet de demarrer le jeu avec la vitesse maximale. Cet article est disponible dans notre magasin.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta caja te permite comenzar el juego con la velocidad maxima. Este artículo esta disponible en nuestra tienda.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the gold kick box. The French literal contains an apostrophe.
	/// ToUpper changes only letters, so punctuation and spaces pass through unchanged.
	/// </summary>
	public static string TipsPowerupGoldKickTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER OURO DE CHUTAR BOMBAS";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "GOLD KICK BOMBS POWERUP";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUISSANCE D'OR POUR POMPER DES BOMBES";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER ORO DE PATEAR BOMBAS";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the gold kick body text: every bomb in the arena can be kicked from the start. The
	/// store sentence is repeated here.
	/// </summary>
	public static string TipsPowerupGoldKickDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa permite que voce inicie a partida podendo chutar todas as bombas disponiveis na arena. Este item esta disponivel em nossa loja.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box allows you to start the game by being able to kick all the bombs available in the arena. This item is available in our store.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette boite vous permet de commencer le jeu en etant capable de lancer toutes les bombes disponibles dans l'arene. Cet article est disponible dans notre magasin.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta caja te permite comenzar el juego al poder patear todas las bombas disponibles en la arena. Este artículo esta disponible en nuestra tienda.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the gold push box. The French wording order differs from the regular
	/// push heading, but the method runs the same steps.
	/// </summary>
	public static string TipsPowerupGoldPushBombsTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER OURO DE EMPURRAR BOMBAS";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "GOLD PUSH BOMBS POWERUP";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUSH BOMBES OR PUISSANCE";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER ORO DE EMPUJE LAS BOMBAS";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the gold push body text. It repeats the surrender warning from the regular push
	/// description, so a wording change to that warning concerns both methods.
	/// </summary>
	public static string TipsPowerupGoldPushBombsDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa permite que voce inicie a partida podendo empurrar todas as bombas com facilidade, sem ela seu personagem pode desistir e se entregar se estiver encurralado. Este item esta disponivel em nossa loja.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box allows you to start the game by being able to push all the bombs with ease, without it your character may give up and surrender if cornered. This item is available in our store.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette boite vous permet de commencer le jeu en etant capable de pousser toutes les bombes avec aisance, sans que votre personnage puisse abandonner et capituler s'il est coince. Cet article est disponible dans notre magasin.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta caja te permite comenzar el juego al poder empujar todas las bombas con facilidad, sin ello tu personaje puede rendirse y rendirse si se arrincona. Este artículo esta disponible en nuestra tienda.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the gold max-bombs box, upper-cased after the empty-string fallback.
	/// </summary>
	public static string TipsPowerupGoldMaxBombsTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER OURO DE QUANTIDADE DE BOMBAS";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "GOLD POWERUP MAX BOMBS";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUISSANCE OR MAX BOMBES";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER ORO DE BOMBAS MAX";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the gold max-bombs body text. The starting capacity of 5 bombs is written into each
	/// of the four literals as plain text, like the 1 in the regular max-bombs description.
	/// </summary>
	public static string TipsPowerupGoldMaxBombsDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa permite que voce inicie a partida com 5 bombas de capacidade para criar. Este item esta disponivel em nossa loja.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box allows you to start the game with 5 bombs of ability to create. This item is available in our store.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette boite vous permet de demarrer le jeu avec 5 bombes de capacite a creer. Cet article est disponible dans notre magasin.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta caja te permite comenzar el juego con 5 bombas de habilidad para crear. Este artículo esta disponible en nuestra tienda.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the gold explosion-range box. For an unmatched language it returns
	/// "", as the other title methods do.
	/// </summary>
	public static string TipsPowerupGoldExplosionRangeTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER OURO DE ALCANCE DE EXPLOSAO";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "GOLD POWERUP EXPLOSION RANGE";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUISSANCE OR REACH EXPLOSION";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER ORO DE ALCANCE EXPLOSION";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText.ToUpper();
	}
	
	/// <summary>
	/// Returns the gold explosion-range body text. It says "maximum" instead of giving a figure,
	/// unlike the 30% in the regular range description. A range change elsewhere leaves this text
	/// correct but not the regular one.
	/// </summary>
	public static string TipsPowerupGoldExplosionRangeDescriptionText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "Esta caixa permite que voce inicie a partida com a capacidade de explosao das suas bombas no maximo, podendo atinigir os inimigos de longa distancia. Este item esta disponivel em nossa loja.";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "This box allows you to start the game with the ability to explode your bombs at maximum, and you can hit long distance enemies. This item is available in our store.";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "Cette boite vous permet de demarrer le jeu avec la capacite d'exploser vos bombes au maximum, et vous pouvez frapper les ennemis de longue distance. Cet article est disponible dans notre magasin.";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "Esta caja te permite comenzar el juego con la habilidad de explotar tus bombas al maximo, y puedes golpear a enemigos de larga distancia. Este artículo esta disponible en nuestra tienda.";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		return returnText;
	}
	
	/// <summary>
	/// Returns the heading for the gold prevent-flashbang box. The French literal is the longest
	/// heading in this file.
	/// </summary>
	public static string TipsPowerupGoldPreventFlashBangTitlteText_Return() 
	{	
		string returnText = null;
		
		switch(GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:

				returnText = "PODER OURO CONTRA GRANADAS DE LUZ";

				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:

				returnText = "GOLD POWERUP PREVENT FLASHBANGS";

				break;
			case GameSettings.LanguageSettingTypes.FRENCH:

				returnText = "PUISSANCE D'OR CONTRE LES GRENADES DE LA LUMIERE";

				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:

				returnText = "PODER ORO CONTRA GRANADAS DE LUZ";

				break;
		}
		
        if (string.IsNullOrEmpty(returnText))
        {
            returnText = string.Empty;
        }
		
		// Upper-casing this French text changes nothing, since it is already all capitals. The
		// apostrophe in D'OR is not a letter and is left alone. For a language with no case, "" is
		// returned.
		return returnText.ToUpper();
	}
}
