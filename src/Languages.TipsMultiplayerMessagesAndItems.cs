/*
 * Maps the current GameSettings.LanguageSettingType to fixed UI text for shop item tips,
 * multiplayer and master server status messages, single player prompts, the contact form and
 * settings labels. Every method follows the same steps: start with null, pick one of four
 * hard-coded strings in a switch on the language, turn a still-null result into string.Empty, and
 * return it, upper-cased in many of the methods. Nothing is stored between calls, so the language
 * is read again on each call and a language change shows up as soon as a caller asks for the text
 * again. The methods do not call each other and can be used in any order.
 */
using UnityEngine;

public static partial class Languages
{
	/// <summary>
	/// Returns the tip text for an item button that requires a purchase, in the current language
	/// and in its written casing, because this method does not call ToUpper.
	/// </summary>
	public static string TipsButtonManageItemNeedToPurchaseDescriptionText_Return()
	{
		// Starts as null so the check after the switch can tell whether any case matched.
		string _String = null;
		// The switch has no default branch, so only the four listed enum values pick a string.
		// Each case ends with break, so exactly one assignment runs.
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:				
				_String = "Este status deste botao siginifica que voce precisa comprar este item para ter acesso a ele. Caso goste de algum item nao tenha medo de investir nele, pois alem de voce ficar feliz nos conseguimos pagar nossas contas xD.";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:				
				_String = "This status of this button means you must purchase this item to gain access to it. If you like any item do not be afraid to invest in it, as well as you are happy we can pay our bills xD.";
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:				
				_String = "Cet etat de ce bouton signifie que vous devez acheter cet article pour y acceder. Si vous aimez n'importe quel article, n'ayez pas peur d'y investir, et vous êtes heureux de pouvoir payer nos factures xD.";
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "Este estado de este boton significa que debe comprar este artículo para obtener acceso a el. Si le gusta algún artículo, no dude en invertir en el, y si esta contento, podemos pagar nuestras cuentas xD.";
				break;
		}		
		// Any other language value leaves the string null. Replacing it with string.Empty means
		// callers get an empty label rather than null.
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		// Returned as written, so mixed case and punctuation in the sentence are kept.
		return _String;
	}

	/// <summary>
	/// Returns the title for the manage item tip. The strings are already upper case, but ToUpper
	/// is still applied to the result.
	/// </summary>
	public static string TipsButtonManageItemSpecialTitlteText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "BOTAO DE GERIR O ITEM ATUAL";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "BUTTON TO MANAGE CURRENT ITEM";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "BOUTON DE GESTION DE L'ARTICLE ACTUEL";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "BOTON PARA GESTIONAR EL ARTÍCULO ACTUAL";					
				break;
		}		
		// This null-to-empty step must stay before the return line, because calling ToUpper on
		// null would throw.
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		// ToUpper cannot hit a null here because the check above replaced null with string.Empty.
		// It follows the current culture's casing rules, so the same text can upper-case
		// differently on devices set to another culture.
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the tip text for an item button whose special item is not available to the player.
	/// The text stays in sentence case because no ToUpper is applied.
	/// </summary>
	public static string TipsButtonManageItemSpecialDescriptionText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "Este status deste botao siginifica que este item nao esta disponivel para voce, usamos itens especiais para agradecer usuarios que investem no nosso jogo, por isso sua vez pode chegar a qualquer momento, basta voce querer xD.";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "This status of this button means that this item is not available to you, we use special items to thank users who invest in our game, so your turn can come at any time, you just need to want xD.";
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "Ce statut de ce bouton signifie que cet article n'est pas disponible, nous utilisons des objets speciaux pour remercier les utilisateurs qui investissent dans notre jeu, de sorte que votre tour peut venir a tout moment, vous avez juste besoin de vouloir xD.";
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "Este estado de este boton significa que este artículo no esta disponible para ti, utilizamos elementos especiales para agradecer a los usuarios que invierten en nuestro juego, por lo que puede llegar tu turno en cualquier momento, solo necesitas desear xD.";
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns the short heading for the tips screen. The strings are already upper case and are
	/// returned without a ToUpper call.
	/// </summary>
	public static string TipsText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "DICAS";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "TIPS";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "CONSEILS";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "CONSEJOS";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns the label for the master server region choice, as written and without upper-casing.
	/// </summary>
	public static string MasterServerRegionText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "REGIAO DO SERVIDOR MESTRE";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "MASTER SERVER REGION";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "REGION MASTER SERVER";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "REGION DEL SERVIDOR MAESTRO";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns the status text for a master server check that is in progress, in the mixed case it
	/// is written in.
	/// </summary>
	public static string CheckingMasterServerText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "Verificando o status do Servidor Mestre";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "Checking Master Server status";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "Verification de l'etat du serveur maitre";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "Comprobando el estado del servidor maestro";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns the message asking the player to turn on WiFi or mobile data and touch the flag
	/// again. The text only makes the request; this method does not check connectivity.
	/// </summary>
	public static string EnableWifiOrMobileDataMasterServerCheckText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "Ative seu WiFi ou pacote de dados e toque na bandeira novamente";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "Enable your WiFi or Mobile Data and touch in the Flag again";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "Activez votre WiFi ou vos donnees mobiles et appuyez de nouveau sur le drapeau";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "Habilite su WiFi o datos moviles y vuelva a tocar la bandera";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns the text for a master server that answered. Each version holds a status word
	/// followed by an instruction about swiping on the flag.
	/// </summary>
	public static string OnlineMasterServerCheckText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				// The two \n characters leave one blank line between the status word and the
				// instruction, so the status stands on its own line.
				_String = "Disponivel\n\nArraste o dedo na bandeira se quiser trocar a regiao";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "Online\n\nSwipe the finger on the flag if you want to change region";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "En ligne\n\nEffacez le doigt sur le drapeau si vous voulez changer de region";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "En línea\n\nDeslice el dedo sobre la bandera si desea cambiar la region";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns the text for a failed master server contact, in two lines: first the failure, then
	/// an instruction to swipe on the flag or touch it to retry.
	/// </summary>
	public static string CouldNotPossibleToComunicateWithCurrentMasterServerText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				// The second line is wrapped in a rich-text color tag that opens before the
				// instruction and closes with </color>. Because this method does not call ToUpper,
				// the tag names stay lower case.
				_String = "Nao foi possivel se comunicar com Servidor Mestre Atual\n<#00ec5f>Arraste o dedo na bandeira para trocar a regiao ou toque para tentar novamente</color>";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "Unable to communicate with server current Master Server\n<#00ec5f>Swipe the finger on the flag to change region or touch to try again</color>";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "Impossible de communiquer avec le serveur maitre actuel du serveur\n<#00ec5f>Glissez le doigt sur le drapeau pour changer de region ou touchez pour reessayer</color>";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "No se puede comunicar con el Servidor maestro actual del servidor\n<#00ec5f>Desliza el dedo sobre la bandera para cambiar la region o toca para volver a intentarlo</color>";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns the title of the multiplayer player details tip, upper-cased on return.
	/// </summary>
	public static string TipsMultiplayerAvatarDetailsTitleText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "DETALHES DOS JOGADORES";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "PLAYERS DETAILS";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "DETAILS DES JOUEURS";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "DETALLES DE LOS JUGADORES";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the description for the player details tip, as written. Its sentences refer to an
	/// example on the side, which this method does not provide.
	/// </summary>
	public static string TipsMultiplayerAvatarDetailsDescriptionText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "Voce recebe o detalhe de todos os jogadores na partida como o nome, avatar e poderes ativados. Caso veja um jogador como o exemplo ao lado se prepare, pois ele esta muito poderoso.";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "You get the detail of all the players in the match as the name, avatar and powerups enabled. If you see a player as the example on the side get ready, he is very powerful.";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "Vous obtenez le detail de tous les joueurs dans le match comme le nom, l'avatar et les pouvoirs actives. Si vous voyez un joueur comme l'exemple sur le côte se preparer, il est tres puissant.";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "Obtendra los detalles de todos los jugadores en el partido como el nombre, avatar y poderes habilitados. Si ves a un jugador como el ejemplo en el costado, preparate, el es muy poderoso.";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns the title for the UDP port tip, upper-cased on return.
	/// </summary>
	public static string TipsMultiplayerUDPPortsTitleText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				// The port number 25000 is plain text in each of the four strings. This method
				// does not read it from any network setting, so using a different port means
				// editing all four strings.
				_String = "PORTA DE CONEXAO UDP 25000";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "UDP PORT 25000 CONNECTION";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "UDP PORT 25000 CONNEXION";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "CONEXION UDP PORT 25000";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the description for the UDP port tip. Like the other tip descriptions here, it keeps
	/// its mixed case because no ToUpper is applied.
	/// </summary>
	public static string TipsMultiplayerUDPPortsDescriptionText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "Temos um facilitador para ajudar voces a se conectarem mesmo com essa porta bloqueada, porem ter ela liberada no roteador facilita muito, por isso em caso de falhas, nao adianta comentar 'arrumem isso' pois nao esta nas nossas maos.";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "We have a facilitator to help you connect even with this blocked port, but having it freed up in the router makes it much easier, so in case of failures, it's no use saying 'fix it' because it is not in our hands.";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "Nous avons un facilitateur pour vous aider a vous connecter même avec ce port bloque, mais le fait de le liberer dans le routeur le rend beaucoup plus facile, donc en cas de panne, inutile de dire «reparer» car ce n'est pas entre nos mains.";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "Tenemos un facilitador para ayudarlo a conectarse incluso con este puerto bloqueado, pero tenerlo liberado en el enrutador lo hace mucho mas facil, por lo que en caso de fallas, no sirve de nada decir 'arreglarlo' porque no esta en nuestras manos.";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns the title for the WiFi priority tip, upper-cased on return.
	/// </summary>
	public static string TipsMultiplayerPrioritizeWiFiTitleText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "DE PRIORIDADE EM USAR WIFI";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "PRIORITY IN USING WIFI";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "PRIORITE EN UTILISANT WIFI";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "PRIORIDAD EN EL USO DE WIFI";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the advice to play over WiFi near the router so the player's state stays current for
	/// others. The text is returned as written.
	/// </summary>
	public static string TipsMultiplayerPrioritizeWiFiDescriptionText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "Tente o maximo possivel jogar usando WiFi e proximo ao seu roteador, assim voce consegue mater seu jogador atualizado para os outros e diminuir o risco de choro dizendo 'Eu nao estava perto dessa explosao'.";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "Try as much as possible to play using WiFi and next to your router, so you can keep your player updated to others and reduce the risk of crying by saying 'I was not close to this explosion'.";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "Essayez autant que possible de jouer en utilisant le WiFi et a côte de votre routeur, de sorte que vous puissiez garder votre lecteur a jour pour les autres et reduire le risque de pleurer en disant 'Je n'etais pas proche de cette explosion'.";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "Intente tanto como sea posible para jugar usando WiFi y al lado de su enrutador, para que pueda mantener actualizado su reproductor a los demas y reducir el riesgo de llorar al decir 'No estuve cerca de esta explosion'.";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns the title for the tip about buttons that take focus away from the game, upper-cased
	/// on return.
	/// </summary>
	public static string TipsMultiplayerButtonsLostFocusTitleText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "BOTOES QUE TIRAM O FOCO DO JOGO";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "BUTTONS THAT DELIVER THE FOCUS OF THE GAME";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "BOUTONS QUI FONT L'OBJECTIF DU JEU";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "BOTONES QUE ENTREGAN EL ENFOQUE DEL JUEGO";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the warning about leaving the game's focus while a match starts, which mentions a
	/// disconnect and a loss of 300pts.
	/// </summary>
	public static string TipsMultiplayerButtonsLostFocusDescriptionText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				// The 300pts figure is part of each string and appears four times. This method
				// does not read it from any score value, so the text matches any actual penalty
				// only if each string is edited by hand.
				_String = "Cuidado para nao tirar o foco do jogo quando uma partida estiver iniciando, quando voce faz isso voce pausa o jogo e  'Mae jogo online nao tem pause!', por isso voce sera desconectado imediatamente da partida e perdera 300pts";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "Be careful not to focus the game when a game is starting, when you do this you pause the game and 'Mom game online has no pause!', So you will be disconnected immediately from the game. and you will lose 300pts";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "Veillez a ne pas focaliser le jeu quand un jeu commence, quand vous faites cela, vous mettez le jeu en pause et 'Mom game online n'a pas de pause!', Donc vous serez deconnecte immediatement du jeu. et vous perdrez 300pts";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "Tenga cuidado de no enfocar el juego cuando comienza un juego, cuando hace esto, pausa el juego y '¡El juego de mama en línea no tiene pausa!', Por lo que sera desconectado inmediatamente del juego. y perderas 300pts";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String;
	}

	/// <summary>
	/// Returns a prefix for the maximum count of computer players in single player. Portuguese,
	/// French and Spanish share the same text.
	/// </summary>
	public static string MaxIAsSingleplayerText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			// The value ends in a space, so anything appended right after it stays separate.
			// ToUpper turns the English prefix into "MAX. AI'S:: ", and appending "3" to the
			// returned value gives "MAX. AI'S:: 3".
			_String = "Max. IA's:: ";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "Max. AI's:: ";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "Max. IA's:: ";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "Max. IA's:: ";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the restart question for single player, upper-cased. The wording says that cancel
	/// leads back to the menu, but this method only supplies the text and does not act on the
	/// choice.
	/// </summary>
	public static string SinglePlayerRestartTheGameText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "REINICIAR O JOGO? (CANCELAR VOLTA PARA O MENU)";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "RESTART THE GAME? (CANCEL RETURN TO MENU)";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "REDEMARRE LE JEU? (ANNULER RETOUR AU MENU)";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "REINICIAR EL JUEGO? (CANCELAR VOLVER AL MENÚ)";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the single player message for a defeated player, upper-cased on return. ToUpper
	/// leaves the trailing ":(" unchanged because it contains no letters.
	/// </summary>
	public static string SinglePlayerPlayerDeadText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "VOCE ESTA FORA :(";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "YOU'RE OUT :(";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "TU ES DEHORS :(";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "ESTAS FUERA :(";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the single player end-of-round message, upper-cased on return. The trailing smiley
	/// is made of punctuation, which ToUpper does not change.
	/// </summary>
	public static string SinglePlayerEndGameText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "FIM DA PARTIDA :)";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "END OF ROUND :)";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "FIN DU TOUR :)";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "FIN DE LA RONDA :)";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the heading for the contact form. The strings are in mixed case and ToUpper changes
	/// them, so English "Talk with us" comes back as "TALK WITH US".
	/// </summary>
	public static string TalkWithUsText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "Fale conosco";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "Talk with us";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "Parlez avec nous";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "Habla con nosotros";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the confirmation shown after a message has been sent, upper-cased, so "Message Sent"
	/// is returned as "MESSAGE SENT".
	/// </summary>
	public static string MessageSentSucefullyText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "Mensagem Enviada";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "Message Sent";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "Message envoye";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "Mensaje enviado";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the error shown when sending a message fails; "Failed to send your message" is
	/// returned as "FAILED TO SEND YOUR MESSAGE".
	/// </summary>
	public static string FailedToSentMessageText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "Falha ao enviar sua mensagem";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "Failed to send your message";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "Echec de l'envoi de votre message";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "Error al enviar tu mensaje";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns placeholder text for the message title field. The trailing "..." passes through
	/// ToUpper unchanged, so English gives "TYPE THE TITLE OF MESSAGE HERE...".
	/// </summary>
	public static string TypeTitleOfMessageHereText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "Digite o titulo da mensagem aqui...";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "Type the Title of message here...";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "Tapez le titre du message ici...";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "Escriba el título del mensaje aquí...";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns placeholder text for the message body field, upper-cased on return.
	/// </summary>
	public static string TypeYourMessageToUsHereText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "Digite sua mensagem para nos aqui...";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "Type your message to us here...";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			// Unlike the Portuguese and English strings, the French and Spanish strings end
			// without "...", so the ending of this placeholder varies by language.
			_String = "Tapez votre message ici";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "Escriba su mensaje aquí";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the heading for the game settings section, upper-cased on return.
	/// </summary>
	public static string SettingsGameSettinsText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "AJUSTES DE JOGO";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "GAME SETTINGS";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "PARAMETRES DU JEU";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "CONFIGURACION DE JUEGO";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the heading for the controls section, upper-cased on return.
	/// </summary>
	public static string SettingsJoystickSettinsText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "CONTROLES";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			// English and French use the same word here, so both languages show the identical
			// heading.
			_String = "JOYSTICK";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "JOYSTICK";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "PALANCA";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the shop description for the speed powerup item. As with the three item descriptions
	/// below it, the whole text, including the rich-text tag, goes through ToUpper.
	/// </summary>
	public static string CharacterItemDescriptionPowerupSpeedkText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			// The percentage and the round count are text only and are repeated in all four
			// languages. This method does not compute them from the item's actual effect or
			// duration.
			_String = "COM ESTE ITEM VOCE VAI COMECAR AS PARTIDAS COM 50% A MAIS DE VELOCIDADE (<#fe0173>UTLIZAVEL POR 10 PARTIDAS</color>)";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "WITH THIS ITEM YOU WILL START THE ROUNDS WITH 50% MORE SPEED (<#fe0173>USABLE FOR 10 ROUNDS</color>)";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "AVEC CET ARTICLE, VOUS COMMENCERA LES ROUNDS AVEC 50% DE PLUS DE VITESSE (<#fe0173>UTILISABLE POUR 10 ROUNDS</color>)";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "CON ESTE ARTÍCULO INICIARAS LAS RONDAS CON UN 50% MAS DE VELOCIDAD (<#fe0173>UTILIZABLE POR 10 RONDAS</color>)";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		// ToUpper also applies to the markup, so "</color>" comes back as "</COLOR>" and the hex
		// letters in the opening tag become upper case. Whatever renders the text receives the
		// tags in that form.
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the shop description for the explosion range powerup item, with the same round-limit
	/// tag and upper-casing as the speed item.
	/// </summary>
	public static string CharacterItemDescriptionPowerupExplosionRangeText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "COM ESTE ITEM VOCE VAI COMECAR AS PARTIDAS COM O ALCANCE DAS EXPLOSOES NO MAXIMO (<#fe0173>UTLIZAVEL POR 10 PARTIDAS</color>)";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "WITH THIS ITEM YOU WILL START THE ROUNDS WITH MAX EXPLOSION RANGE (<#fe0173>USABLE FOR 10 ROUNDS</color>)";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "AVEC CET ARTICLE, VOUS COMMENCERA LES ROUNDS AVEC LA GAMME MAX EXPLOSION (<#fe0173>UTILISABLE POUR 10 ROUNDS</color>)";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "CON ESTE ARTÍCULO INICIARAS LAS RONDAS CON LA GAMA MAXIMA DE EXPLOSION (<#fe0173>UTILIZABLE POR 10 RONDAS</color>)";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the shop description for the max bombs powerup item. The bomb count 5 appears in
	/// each string and is not taken from any game value here.
	/// </summary>
	public static string CharacterItemDescriptionPowerupExplosionMaxBombsText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
		case GameSettings.LanguageSettingTypes.PORTUGUESE:
			_String = "COM ESTE ITEM VOCE VAI COMECAR AS PARTIDAS COM 5 BOMBAS NA MOCHILA (<#fe0173>UTLIZAVEL POR 10 PARTIDAS</color>)";
			break;
		case GameSettings.LanguageSettingTypes.ENGLISH:
			_String = "WITH THIS ITEM YOU WILL START THE ROUNDS WITH 5 BOMBS IN THE BACKPACK (<#fe0173>USABLE FOR 10 ROUNDS</color>)";					
			break;
		case GameSettings.LanguageSettingTypes.FRENCH:
			_String = "AVEC CET ARTICLE, VOUS COMMENCERA LES ROUNDS AVEC 5 BOMBES DANS LE SAC A DOS (<#fe0173>UTILISABLE POUR 10 ROUNDS</color>)";					
			break;
		case GameSettings.LanguageSettingTypes.SPAINISH:
			_String = "CON ESTE ARTÍCULO COMENZARAS LAS RONDAS CON 5 BOMBAS EN LA MOCHILA (<#fe0173>UTILIZABLES POR 10 RONDAS</color>)";					
			break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		return _String.ToUpper();
	}

	/// <summary>
	/// Returns the shop description for the kick bomb powerup item. It is built the same way as the
	/// other item descriptions: one string per language with the shared round-limit tag, then
	/// ToUpper.
	/// </summary>
	public static string CharacterItemDescriptionPowerupExplosionKickBombText_Return()
	{
		string _String = null;
		switch (GameSettings.LanguageSettingType)
		{
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				_String = "COM ESTE ITEM VOCE VAI COMECAR AS PARTIDAS COM A HABILIDADE DE CHUTAR TODAS AS BOMBAS (<#fe0173>UTLIZAVEL POR 10 PARTIDAS</color>)";
				break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
				_String = "WITH THIS ITEM YOU WILL START THE ROUNDS WITH SKILL TO KICK THE BOMBS (<#fe0173>USABLE FOR 10 ROUNDS</color>)";					
				break;
			case GameSettings.LanguageSettingTypes.FRENCH:
				_String = "AVEC CET ARTICLE, VOUS POURREZ COMMENCER LES ROUNDS AVEC SKILL POUR KICK THE BOMBS (<#fe0173>UTILISABLE POUR 10 ROUNDS</color>)";					
				break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
				_String = "CON ESTE ARTÍCULO INICIARAS LAS RONDAS CON HABILIDAD PARA PONER EN MARCHA LAS BOMBAS (<#fe0173>USABLE POR 10 RONDAS</color>)";					
				break;
		}		
		if(string.IsNullOrEmpty(_String))
		{
			_String = string.Empty;
		}
		// As in every upper-casing method here, an unknown language produces string.Empty, and
		// ToUpper returns it unchanged, so the caller gets an empty string and never null.
		return _String.ToUpper();
	}

}
