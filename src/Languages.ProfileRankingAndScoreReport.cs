public static partial class Languages {
	/// <summary>
	/// Picks the server-connection failure message for the language in
	/// GameSettings.LanguageSettingType. The setting is read on every call and nothing is cached,
	/// so a language change shows on the next call. Under ENGLISH the caller gets "FAILED TO
	/// CONNECT WITH SERVER".
	/// </summary>
	public static string FailedToConnectWithServerText_Return() {
		string l_String = null;		

		// Only the four enum members listed have a case and there is no default branch. Any other
		// value of the setting leaves l_String null and skips straight past the switch.
		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Falha ao conectar com o servidor";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Failed to connect with server";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Echec de la connexion au serveur";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "No se pudo conectar con el servidor";
			break;
		}
		
		// Replaces the null left by an unmatched language with an empty string, because calling
		// ToUpper on null would throw NullReferenceException. An unmatched language therefore
		// yields "" instead of an exception, and every method below uses this same guard.
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}
		
		// Parameterless ToUpper follows the current culture's casing rules, so callers always get
		// capitals however the literal is typed. Under a Turkish culture, for example, each
		// lowercase i becomes a dotted capital İ.
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Gives the heading text for the player statistics view, following the same read, switch,
	/// guard and upper-case sequence. Under PORTUGUESE, "Estatisticas do Jogador" comes back as
	/// "ESTATISTICAS DO JOGADOR".
	/// </summary>
	public static string PlayerStatusText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Estatisticas do Jogador";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Player Statistics";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Statistiques des joueurs";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Estadisticas del jugador";
			break;
		}
		
		// The same null-to-empty guard as above. Without it, an unlisted language would make the
		// return line throw.
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Returns a field label ending in ":: ". Text concatenated directly after it is kept apart
	/// from the label by the trailing space, which ToUpper leaves untouched.
	/// </summary>
	public static string NamePlayerStatusText_Return() {
		string l_String = null;
		
		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Nome:: ";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Name:: ";
			break;
			// Under FRENCH, "Prenom:: " is returned as "PRENOM:: ". Only letters change case; the
			// colons and space pass through.
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Prenom:: ";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Nombre:: ";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Label for the rounds count in the statistics set, using the same ":: " ending as the name
	/// label. Under SPAINISH it returns "RONDAS:: ".
	/// </summary>
	public static string RoundsPlayerStatusText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Partidas:: ";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Rounds:: ";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Rondes:: ";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Rondas:: ";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Label for the wins count. Under ENGLISH, "Wins:: " becomes "WINS:: ", and an unlisted
	/// language still gives "".
	/// </summary>
	public static string WinsPlayerStatusText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Vitorias:: ";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Wins:: ";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Victoires:: ";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Gana:: ";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Label for the points count. FRENCH and ENGLISH hold identical literals, so both return
	/// "POINTS:: ".
	/// </summary>
	public static string PointsPlayerStatusText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Pontos:: ";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Points:: ";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Points:: ";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Puntos:: ";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Label for collected powerups, ending in ":: " like the other statistics labels. Under
	/// ENGLISH it returns "POWERUPS TAKE:: ".
	/// </summary>
	public static string PowerupsTakePlayerStatusText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Poderes pegados:: ";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Powerups Take:: ";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Pouvoirs acquis:: ";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Poderes adquiridos:: ";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}	
	
	/// <summary>
	/// Label for the bomb statistic. PORTUGUESE and SPAINISH share the literal "Bomba:: ", so both
	/// return "BOMBA:: ".
	/// </summary>
	public static string BombPlayerStatusText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Bomba:: ";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Bomb:: ";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Bombe:: ";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Bomba:: ";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Unlike the neighbouring labels, each literal here ends in a newline instead of ":: ". Text
	/// appended to the result therefore starts on the next line, and ToUpper keeps the newline,
	/// turning "Level\n" into "LEVEL\n".
	/// </summary>
	public static string LevelPlayerStatusText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			// PORTUGUESE reuses the same word as the ENGLISH case, so both languages return
			// "LEVEL\n".
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Level\n";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Level\n";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Niveau\n";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Nivel\n";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}	
	
	/// <summary>
	/// Names the head item slot. The FRENCH literal is just "Tete", so FRENCH returns "TETE" while
	/// ENGLISH returns "HEAD ITEM".
	/// </summary>
	public static string HeadItemText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Item Cabeca";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Head Item";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Tete";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Articulo cabeza";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Names the avatar colour option. The apostrophe in the FRENCH literal is not a letter and
	/// survives upper-casing, so the result is "COULEUR DE L'AVATAR".
	/// </summary>
	public static string AvatarColorText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Cor Avatar";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Avatar Color";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Couleur de l'avatar";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Color de Avatar";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Names the bomb item slot, pairing with the head item text above. SPAINISH returns "ARTICULO
	/// DE BOMBA" and FRENCH returns only "BOMBE".
	/// </summary>
	public static string BombItemText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Item Bomba";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Bomb Item";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Bombe";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Articulo de bomba";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Names the genre choice. ENGLISH and FRENCH share "Genre", and PORTUGUESE and SPAINISH share
	/// "Genero", so there are only two distinct results.
	/// </summary>
	public static string GenreText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Genero";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Genre";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Genre";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Genero";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}				
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// One-word status text for the character customisation screen, with no separator or trailing
	/// space. Under FRENCH it returns the two words "EN UTILISANT".
	/// </summary>
	public static string UsingCustomizeCharacterText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Usando";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Using";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "En utilisant";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Utilizando";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Another customisation status word. Under ENGLISH it returns "REMAINING", and an unlisted
	/// language gives "".
	/// </summary>
	public static string RemainingCustomizeCharacterText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Restando";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Remaining";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Restant";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Restante";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Availability word for customisation items. FRENCH and SPAINISH hold the same literal, so
	/// both return "DISPONIBLE".
	/// </summary>
	public static string AvaliableCustomizeCharacterText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Disponivel";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Available";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Disponible";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Disponible";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Marks a special customisation item. ENGLISH and FRENCH return "SPECIAL", while PORTUGUESE
	/// and SPAINISH return "ESPECIAL".
	/// </summary>
	public static string SpecialCustomizeCharacterText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Especial";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Special";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Special";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Especial";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Each literal ends with a space, so a value concatenated right after it is kept separate.
	/// Under ENGLISH, "Available On Level " becomes "AVAILABLE ON LEVEL ", trailing space included.
	/// </summary>
	public static string AvaliableOnLevelCustomizeCharacterText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Disponivel no nivel ";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Available On Level ";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Disponible au niveau ";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Disponible en el nivel ";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// Title text for room settings. The abbreviation period in the PORTUGUESE literal is kept,
	/// giving "CONFIG. DA SALA".
	/// </summary>
	public static string RoomSettingsCreateText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Config. da Sala";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Room Settings";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Parametres de la salle";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Configuracioin de la sala";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();
	}
	
	/// <summary>
	/// The ENGLISH, FRENCH and SPAINISH literals are already in capitals, so ToUpper changes only
	/// the PORTUGUESE one. The result is upper case for every listed language.
	/// </summary>
	public static string UpdateServersListFindText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Atualizando lista de salas, por favor aguarde...";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "UPDATING LIST OF SERVERS PLEASE WAIT...";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "MISE A JOUR DE LA LISTE DES SERVEURS VEUILLEZ ATTENDRE...";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "ACTUALIZANDO LA LISTA DE SERVIDORES POR FAVOR ESPERE...";
			break;
		}
		
		// Same guard as the other methods. For an unlisted language the waiting message is an
		// empty string, not null.
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Empty-result message for the room list. The ":(" emoticon contains no letters and is
	/// returned unchanged. The SPAINISH literal has no emoticon, so it yields only "NO SE
	/// ENCONTRARON SALAS".
	/// </summary>
	public static string NoRoomFoundText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Nenhuma sala encontrada :(";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "No Rooms Found :(";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "AUCUN salle disponible :(";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "No se encontraron Salas";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}

	/// <summary>
	/// Waiting message for the player ranking list, built like the server-list message above: three
	/// literals are already capitalised and only PORTUGUESE is changed by ToUpper.
	/// </summary>
	public static string UpdatePlayersRankingListText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Atualizando lista de Jogadores, por favor aguarde...";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "UPDATING LIST OF PLAYERS PLEASE WAIT...";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "MISE A JOUR DE LA LISTE DES JOUEURS VEUILLEZ ATTENDRE...";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "ACTUALIZANDO LA LISTA DE JUGADORES POR FAVOR ESPERE...";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Empty-result message for the ranking list. The trailing ellipsis of three periods is kept,
	/// so ENGLISH returns "NO PLAYER FOUND...".
	/// </summary>
	public static string NoPlayersFoundRankingListText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Nenhum Jogador Econtrado...";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "No player found...";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Aucun joueur trouve...";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Ningun jugador encontrado...";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Caption for the Facebook profile entry. Under SPAINISH, "Perfil de Facebook" comes back as
	/// "PERFIL DE FACEBOOK".
	/// </summary>
	public static string FacebookProfileText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Perfil Facebook";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Facebook Profile";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Profil Facebook";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Perfil de Facebook";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Ranking column caption for collected powerups. It differs from
	/// PowerupsTakePlayerStatusText_Return because it has no ":: " ending, so under ENGLISH it
	/// returns plain "POWERUPS TAKE".
	/// </summary>
	public static string PowerupsTakeRankingText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Poderes Obtidos";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Powerups Take";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Pouvoirs obtenus";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Poderes obtenidos";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
		
	/// <summary>
	/// Ranking caption for bombs created, with no separator. Under FRENCH it returns "BOMBES
	/// CREEES".
	/// </summary>
	public static string BombsCreatedRankingText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Bombas criadas";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Bombs created";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Bombes creees";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Bombas creadas";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Ranking caption for the disconnect count. Under ENGLISH it returns "DISCONNECTS".
	/// </summary>
	public static string DisconnectsRankingText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Desconexoes";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Disconnects";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Deconnecte";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Desconecta";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Ends in ": " (a single colon and a space) rather than the ":: " used by the statistics
	/// labels. Under ENGLISH it returns "MEMBER SINCE: ".
	/// </summary>
	public static string MemberSinceRankingText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Membro desde: ";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Member Since: ";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Membre depuis: ";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Miembro desde: ";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Ranking status heading. PORTUGUESE and SPAINISH share "Estado", so both return "ESTADO",
	/// while FRENCH returns "STATUT".
	/// </summary>
	public static string StatusRankingText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Estado";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Status";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Statut";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Estado";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Lobby text shown while players are awaited. Under ENGLISH, "Waiting for Players" becomes
	/// "WAITING FOR PLAYERS".
	/// </summary>
	public static string WaitingForPlayersText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Aguardando Jogadores";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Waiting for Players";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "En attente de joueurs";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Esperando jugadores";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Despite the method name, every literal here describes players in the room rather than
	/// readiness. ENGLISH returns "PLAYERS IN THE ROOM", with no colon.
	/// </summary>
	public static string AllPlayersReadyText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Jogadores na Sala";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Players in the Room";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Joueurs dans la salle";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Jugadores en la sala";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Uses the same words as AllPlayersReadyText_Return but ends every literal with ": ". Under
	/// ENGLISH the result is "PLAYERS IN THE ROOM: ", with text appended after the space.
	/// </summary>
	public static string TotalPlayersMultiplayerMapText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Jogadores na sala: ";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Players in the room: ";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Joueurs dans la salle: ";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Jugadores en la sala: ";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// The ENGLISH and FRENCH literals are lowercase, so ToUpper matters here. ENGLISH becomes
	/// "WAIT THE HOST START THE GAME".
	/// </summary>
	public static string WaitHostStartTheGameText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Aguarde o Host Iniciar a partida";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "wait the host start the game";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "attendez que l'hote commence le jeu";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Espera que el anfitrion comience el juego";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Lobby message for when more players are needed. Under SPAINISH it returns "ESPERANDO MAS
	/// JUGADORES".
	/// </summary>
	public static string WaitMorePlayersToStartTheGameText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Aguardando mais jogadores";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Waiting for more players";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "En attente de plus de joueurs";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Esperando mas jugadores";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Every literal is already in capitals, so ToUpper returns each one with its characters
	/// unchanged.
	/// </summary>
	public static string WaitNewPlayerLoadMapText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "ALGUEM CONECTOU E ESTA CARREGANDO O MAPA";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "SOME PLAYER HAS CONNECTED E IS LOADING THE MAP";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "CERTAINS JOUEURS ONT CONNECTE E CHARGEMENT DE LA CARTE";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "ALGUN JUGADOR HA CONECTADO E ESTA CARGANDO EL MAPA";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// The SPAINISH literal mixes case as "(Toca aquI)". ToUpper evens it out to "(TOCA AQUI)", and
	/// the parentheses are kept in every language.
	/// </summary>
	public static string TouchHereCreateText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "(Toque aqui)";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "(Touch here)";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "(Touchez ici)";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "(Toca aquI)";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Online status word for the ranking. The PORTUGUESE literal is the same "Disponivel" used by
	/// AvaliableCustomizeCharacterText_Return, so both methods return "DISPONIVEL" under that
	/// language.
	/// </summary>
	public static string OnlineRakingText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Disponivel";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Online";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "En ligne";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "En linea";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// The offline counterpart of OnlineRakingText_Return. Under FRENCH it returns "HORS LIGNE" and
	/// under SPAINISH "DESCONECTADO".
	/// </summary>
	public static string OfflineRakingText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Indisponivel";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Offline";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Hors ligne";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Desconectado";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Closing line of the score report. The ":)" emoticon has no letters and is kept, so ENGLISH
	/// returns "GOOD GAME :)".
	/// </summary>
	public static string GoodGameScoreReportText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Bom Jogo :)";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Good Game :)";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Bon jeu :)";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Buen juego :)";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Score report line for winning the round. The exclamation mark is kept, so ENGLISH returns
	/// "WON THE ROUND!".
	/// </summary>
	public static string WonTheRoundScoreReportText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Venceu a partida!";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Won the Round!";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "A remporte le tour!";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Gano la Ronda!";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Score report line for joining the round. Under FRENCH it returns "INSCRIT DANS LE TOUR".
	/// </summary>
	public static string JoinInTheRoundScoreReportText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Entrou na partida";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Joined in the round";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Inscrit dans le tour";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Unido en la ronda";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Score report bonus line for bombs created. Under SPAINISH it returns "BONIFICACION POR
	/// BOMBAS CREADAS".
	/// </summary>
	public static string BombsCreatedScoreReportText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Bonus pelas bombas criadas";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Bonus for created bombs";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Bonus pour les bombes creees";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Bonificacion por bombas creadas";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}
	
	/// <summary>
	/// Score report bonus line for powerups. Under PORTUGUESE, "Bonus por Powerups" becomes "BONUS
	/// POR POWERUPS".
	/// </summary>
	public static string PoweupsTakeScoreReportText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Bonus por Powerups";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Bonus Powerups";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Bonus pour le pouvoir";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Bonificacion por poder";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}	
	
	/// <summary>
	/// Score report bonus line for hitting opponents. The literal text is returned upper-cased
	/// exactly as written, so ENGLISH gives "BONUS TO EXPLODE ENEMYS".
	/// </summary>
	public static string ExplodedOpponentsScoreReportText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Bonus por explodir oponentes";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Bonus to explode enemys";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Bonus pour souffler des adversaires";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Bonificacion por explotar oponentes";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}	
	
	/// <summary>
	/// Score report bonus line for staying connected to the end. The comma is kept, so ENGLISH
	/// returns "BONUS FAIR PLAYER, WAS TO THE END!".
	/// </summary>
	public static string FairPlayNotDisconnectedScoreReportText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Bonus Jogador Limpo, foi ate o fim!";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Bonus fair player, was to the end!";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Bonus du joueur propre, est alle a la fin";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Bonificacion del jugador limpio, fue hasta el final";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}	
	
	/// <summary>
	/// Heading for the final score in the report. Under ENGLISH, "Your score" becomes "YOUR SCORE",
	/// and an unlisted language still returns "".
	/// </summary>
	public static string YourScoreScoreReportText_Return() {
		string l_String = null;		

		switch(GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
			l_String = "Sua pontuacao";
			break;
			case GameSettings.LanguageSettingTypes.ENGLISH:
			l_String = "Your score";
			break;
			case GameSettings.LanguageSettingTypes.FRENCH:
			l_String = "Votre score";
			break;
			case GameSettings.LanguageSettingTypes.SPAINISH:
			l_String = "Tu puntuacion";
			break;
		}
		
		if(string.IsNullOrEmpty(l_String)) {
			l_String = string.Empty;
		}		
		
		return l_String.ToUpper();		
	}	
}
