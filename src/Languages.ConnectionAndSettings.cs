public static partial class Languages {
	/// <summary>
	/// Picks the chat input placeholder for the language held in GameSettings.LanguageSettingType
	/// and returns it uppercased; for ENGLISH the result is "TYPE SOME MESSAGE TO PLAYERS...".
	/// Every method in this class follows this same switch, empty check and uppercase sequence.
	/// </summary>
	public static string ChatInputFieldPlaceHolderText_Return() {
		// Starts as null so that a language value with no matching case passes through the switch
		// untouched and is caught by the empty check below.
		string languageText = null;
		// The switch has no default branch. A LanguageSettingTypes member other than these four
		// leaves languageText null, so a language added to the enum without a case here makes this
		// method return an empty string.
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Digite alguma mensagem para os jogadores...";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Type some message to players...";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Tapez un message aux joueurs";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Escriba algun mensaje a los jugadores";
				break;
		}
		
		// Turns the unmatched-language null into an empty string, so the ToUpper call below cannot
		// throw a NullReferenceException. Callers therefore receive "" rather than null.
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		// ToUpper with no argument uses the current culture's casing rules, so the displayed text
		// depends on the device culture as well as the selected game language.
		return languageText.ToUpper();
	}
	
	/// <summary>
	/// Returns the label shown before a player count, uppercased. The trailing colon and space stay
	/// in the result, so appending a count of 4 gives "PLAYERS CONNECTED: 4" for ENGLISH.
	/// </summary>
	public static string PlayersConnectedText_Return() {
		string languageText = null;
		// Same four-language lookup as above; only the literal chosen for each case differs.
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Jogadores Conectado: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Players Connected: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Joueurs connectes: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Jugadores conectados: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		// An unknown language yields "" here, so a caller that appends a count shows only the
		// number.
		return languageText.ToUpper();
	}
	/// <summary>
	/// Returns the wording used when the current player is alone, uppercased; for PORTUGUESE,
	/// "Apenas voce" comes back as "APENAS VOCE".
	/// </summary>
	public static string JustYouText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Apenas voce";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Just You";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Juste toi";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Solo tu";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Returns a phrase that is meant to have more text appended. The ENGLISH literal ends in a
	/// space, so appending "3" gives "YOU AND MORE 3".
	/// </summary>
	public static string YouAndMoreText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Voce e mais ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "You and more ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Toi et plus ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Tu y mas";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		// Uppercasing runs after the language is chosen, so the mixed-case literals above all come
		// out in capitals, e.g. "VOCE E MAIS " for PORTUGUESE.
		return languageText.ToUpper();
	}
	/// <summary>
	/// Plural noun with a leading space, so a count written before it stays separated: "5" followed
	/// by this result gives "5 PLAYERS" for ENGLISH.
	/// </summary>
	public static string PlayersText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = " Jogadores";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = " Players";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = " Joueurs";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = " Jugadores";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Singular counterpart of PlayersText_Return, also with a leading space: "1" followed by this
	/// result gives "1 PLAYER". The choice between the singular and plural forms is left to the
	/// caller.
	/// </summary>
	public static string PlayerText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = " Jogador";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = " Player";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = " Joueur";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = " Jugador";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	
	/// <summary>
	/// Every literal here is already uppercase, so ToUpper leaves the text unchanged. It only
	/// affects strings that contain lowercase letters.
	/// </summary>
	public static string MultiplayerDedicatedServerPlayerWaitReadyText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "QUANDO ESTIVER PRONTO, TOQUE NO ALTERNADOR ACIMA";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "WHEN IS READY TOUCH IN THE TOGGLE ABOVE";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "QUAND EST PRET A TOUCHER DANS LA BASCULEMENT CI-DESSUS";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "CUANDO ESTA LISTO TOCAR EN EL CAMBIO ARRIBA";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Short ready label; for FRENCH it returns "PRET", and for SPAINISH it returns "LISTO".
	/// </summary>
	public static string MultiplayerDedicatedServerPlayerReadyText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "PRONTO";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "READY";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "PRET";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "LISTO";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Suffix with a leading space that follows a name. Only this suffix is uppercased, so a name
	/// placed before it keeps its own casing: "X" followed by this result gives "X IS OUT :P" for
	/// ENGLISH.
	/// </summary>
	public static string PlayerIsOffGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = " esta fora :P";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = " is out :P";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = " est dehors :P";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = " esta fudera :P";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		// The ":P" emoticon has no lowercase letters, so it passes through ToUpper as it is.
		return languageText.ToUpper();
	}
	/// <summary>
	/// Connection problem label; for SPAINISH, "Problema de conexion" is returned as "PROBLEMA DE
	/// CONEXION".
	/// </summary>
	public static string ConnectionProblemGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Problema de conexao";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Connection Problem";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Probleme de connection";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Problema de conexion";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// The PORTUGUESE literal is mixed case while the other three are already uppercase. ToUpper
	/// makes all four consistent, so PORTUGUESE gives "VALIDANDO SUA CONEXAO".
	/// </summary>
	public static string ValidatingYourConnectionGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Validando sua conexao";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "VALIDATING YOUR CONNECTION";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "VALIDER VOTRE CONNEXION";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "VALIDANDO TU CONEXION";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Same normalizing effect as the previous method: the PORTUGUESE "Sua Conexao esta OK" is
	/// returned as "SUA CONEXAO ESTA OK".
	/// </summary>
	public static string YourConnectionIsOkGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Sua Conexao esta OK";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "YOUR CONNECTION IS OK";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "VOTRE CONNEXION EST OK";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "SU CONEXION ESTA BIEN";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Returns the no-response message; ENGLISH gives "YOUR CONNECTION DID NOT RESPOND", and the
	/// apostrophe in the FRENCH text is kept as it is.
	/// </summary>
	public static string YourDidNotRespontGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Sua Conexao nao responde";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "YOUR CONNECTION DID NOT RESPOND";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "VOTRE CONNEXION N'A PAS REPONDU";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "SU CONEXION NO RESPONDIO";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	
	/// <summary>
	/// Waiting-for-password message; the "..." characters survive uppercasing, so PORTUGUESE gives
	/// "AGUARDANDO A SENHA...".
	/// </summary>
	public static string WaitingPasswordNetworkConnectoToRoomGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Aguardando a senha...";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "WAITING THE PASSWORD...";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "ATTENDRE LE MOT DE PASSE...";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "ESPERANDO LA CONTRASENA";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Connect button caption. PORTUGUESE and SPAINISH share the literal "Conectar", and both are
	/// returned as "CONECTAR".
	/// </summary>
	public static string ButtonConnectNetworkConnectoToRoomGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Conectar";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Connect";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Relier";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Conectar";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Cancel button caption; FRENCH returns "ANNULER", while PORTUGUESE and SPAINISH both return
	/// "CANCELAR".
	/// </summary>
	public static string ButtonCancelNetworkConnectoToRoomGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Cancelar";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Cancel";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Annuler";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Cancelar";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Message shown while a connection attempt is in progress; PORTUGUESE gives "CONECTANDO, POR
	/// FAVOR AGUARDE...".
	/// </summary>
	public static string ConnectingNetworkConnectoToRoomGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Conectando, por favor aguarde...";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "CONNECTING, PLEASE WAIT...";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "CONNECTING, VEUILLEZ ATTENDRE";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "CONECTANDO, ESPERE POR FAVOR";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Failure message. The ":(" emoticon is unaffected by ToUpper, so PORTUGUESE gives "CONEXAO
	/// FALHOU :(".
	/// </summary>
	public static string ConnectionFailedNetworkConnectoToRoomGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Conexao falhou :(";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "CONNECTION FAILED :(";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "LA CONNEXION A ECHOUE :(";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "LA CONEXION FALLO :(";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Reconnect button caption; "RECONECTAR" is returned for both PORTUGUESE and SPAINISH.
	/// </summary>
	public static string ButtonReconnectNetworkConnectoToRoomGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Reconectar";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Reconnect";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Reconnecter";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Reconectar";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Return button caption; ENGLISH gives "RETURN", and SPAINISH gives "REGRESO".
	/// </summary>
	public static string ButtonReturnNetworkConnectoToRoomGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Retornar";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Return";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Revenir";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Regreso";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Invalid password message. The mixed-case FRENCH literal is returned as "MOT DE PASSE
	/// INCORRECT :(".
	/// </summary>
	public static string InvalidPasswordNetworkConnectoToRoomGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Senha invalida :(";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "INVALID PASSWORD :(";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Mot de passe incorrect :(";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Contrasena invalida :(";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Message for a room that refuses connections; FRENCH gives "LA CHAMBRE NE PEUT PAS RECEVOIR
	/// LES CONNEXIONS".
	/// </summary>
	public static string RoomIsUnableToReceiveConnectionsNetworkConnectoToRoomGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "A sala esta impossibilitada de receber conexoes :(";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "THE ROOM ARE UNABLE TO RECEIVE CONNECTIONS :(";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "LA CHAMBRE NE PEUT PAS RECEVOIR LES CONNEXIONS";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "LA SALA NO PUEDE RECIBIR CONEXIONES";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// The ENGLISH literal mixes an uppercase start with a lowercase tail. ToUpper produces "THE
	/// ROOM ARE FULL OR THE ROUND HAS ALREADY STARTED :(" as the result.
	/// </summary>
	public static string TheRoomAreFullConnectionsNetworkConnectoToRoomGameplayText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "A sala esta cheia ou a partida ja comecou :(";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "THE ROOM ARE FULL or the round has already started :(";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "La salle est pleine ou le tour a deja commence";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "LA SALA ESTA LLENA o la ronda ya comenzo";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	
	/// <summary>
	/// Settings section header that ends in ":: ". Because the trailing space is kept, appending a
	/// level label gives "GRAPHICS SETTINGS:: HIGH" for ENGLISH.
	/// </summary>
	public static string GraphicsSettingsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Ajustes Graficos:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Graphics Settings:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Parametres graphiques:: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Configuracion de graficos:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Three of the four cases share "Performance:: ", which becomes "PERFORMANCE:: "; SPAINISH
	/// alone gives "DESEMPENO:: ".
	/// </summary>
	public static string GamePerformanceSettingsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Performance:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Performance:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Performance:: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Desempeno:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Language header; PORTUGUESE and SPAINISH both return "IDIOMA:: ", and FRENCH returns "LA
	/// LANGUE:: ".
	/// </summary>
	public static string LanguageSettingsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "IDIOMA:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "LANGUAGE:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "LA LANGUE:: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "IDIOMA:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Header for the hand-type option; ENGLISH gives "JOYSTICK HAND TYPE:: ".
	/// </summary>
	public static string JoystickHandSettingsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Tipo de controle das maos:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Joystick Hand Type:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Type de manette de jeu:: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Joystick tipo de mano:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Joystick header; SPAINISH gives "PALANCA DE CONTROL:: ", and PORTUGUESE gives "CONTROLE:: ".
	/// </summary>
	public static string JoystickSettingsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Controle:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Joystick:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Manette:: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Palanca de control:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Option label with no trailing separator, unlike the ":: " headers; FRENCH "Gaucher" is
	/// returned as "GAUCHER".
	/// </summary>
	public static string LeftHandedJoystickSettingsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Canhoto";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Left Handed";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Gaucher";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Zurdo";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Counterpart of LeftHandedJoystickSettingsText_Return; PORTUGUESE gives "DESTRO", and ENGLISH
	/// gives "RIGHT HANDED".
	/// </summary>
	public static string RightHandedJoystickSettingsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Destro";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Right Handed";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Droitier";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Diestro";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Option label with a parenthesized qualifier; the parentheses pass through, so ENGLISH gives
	/// "ANALOG (ANGLE LOCKED)".
	/// </summary>
	public static string JoystickAnalogType1SettingsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Analogico (Bloqueado nos angulos)";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Analog (Angle locked)";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Analogique (Angle verrouille)";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Analogico (angulo bloqueado)";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Second analog option label; ENGLISH gives "ANALOG (FREE MOVEMENT)".
	/// </summary>
	public static string JoystickAnalogType2SettingsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Analogico (Movimento Livre)";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Analog (Free Movement)";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Analogique (Mouvement libre)";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Analogico (movimiento libre)";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Arrow-based control option label; FRENCH gives "FLECHES DIRECTIONNELLES".
	/// </summary>
	public static string JoystickArrowsTypeSettingsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Setas direcionais";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Directional Arrows";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Fleches directionnelles";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Flechas direccionales";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	
	/// <summary>
	/// First of four quality level labels, paired with MediumText_Return, HighText_Return and
	/// UltraText_Return; ENGLISH gives "LOW".
	/// </summary>
	public static string LowText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Baixo";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Low";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Faible";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Bajo";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// PORTUGUESE and SPAINISH share "Medio", and both are returned as "MEDIO".
	/// </summary>
	public static string MediumText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Medio";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Medium";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Moyen";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Medio";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// PORTUGUESE and SPAINISH share "Alto", giving "ALTO"; FRENCH gives "HAUTE".
	/// </summary>
	public static string HighText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Alto";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "High";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Haute";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Alto";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Three languages share "Ultra", giving "ULTRA"; PORTUGUESE alone gives "MAXIMO".
	/// </summary>
	public static string UltraText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Maximo";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Ultra";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Ultra";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Ultra";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	
	/// <summary>
	/// Bloom setting header; FRENCH gives "EFFET DE FLEUR:: ".
	/// </summary>
	public static string BloomEffectText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Efeito Bloom:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Bloom Effect:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Effet de fleur:: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Bloom efecto:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// ToUpper turns the lowercase "fps" into "FPS", so FRENCH gives "AFFICHER FPS:: ", which
	/// matches the ENGLISH "SHOW FPS:: ".
	/// </summary>
	public static string ShowFPSText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Mostrar FPS:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Show FPS:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Afficher fps:: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Mostrar fps:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Sound toggle header; SPAINISH gives "ACTIVAR SONIDO:: ".
	/// </summary>
	public static string EnableSoundText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Ativar Som:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Enable Sound:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Activer le son:: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Activar sonido:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Shader setting header; ENGLISH gives "ULTRA SHADERS:: ", and FRENCH gives "ULTRA SHADERS:: "
	/// once uppercased.
	/// </summary>
	public static string UltraShadersText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Shaders Ultra:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Ultra Shaders:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Ultra shaders:: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Sombreadores ultra:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Shadow setting header. The period of the abbreviation is kept, so ENGLISH gives "DYNAM.
	/// SHADOWS:: ".
	/// </summary>
	public static string DinamicShadowsText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Sombras Dinam.:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Dynam. Shadows:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Ombres dynamiques";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Sombras dinamicas:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	/// <summary>
	/// Shockwave setting header; ENGLISH and FRENCH both return "SHOCKWAVE:: ".
	/// </summary>
	public static string ShockWaveEffectText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "Onda de choque.:: ";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "Shockwave:: ";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "Shockwave:: ";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "Onda de choque:: ";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		return languageText.ToUpper();
	}
	
	/// <summary>
	/// Tutorial greeting. The SPAINISH literal starts with an inverted exclamation mark, which
	/// ToUpper leaves as it is, so that result begins "¡HEY".
	/// </summary>
	public static string TutorialThankYouDownloadGameText_Return() {
		string languageText = null;
		switch (GameSettings.LanguageSettingType) {
			case GameSettings.LanguageSettingTypes.PORTUGUESE:
				languageText = "OLA, OBRIGADO POR BAIXAR O NOSSO JOGO!";
				break;

			case GameSettings.LanguageSettingTypes.ENGLISH:
				languageText = "HEY, THANK YOU FOR DOWNLOAD OUR GAME!";
				break;
			
			case GameSettings.LanguageSettingTypes.FRENCH:
				languageText = "HEY, MERCI DE TELECHARGER NOTRE JEU!";
				break;

			case GameSettings.LanguageSettingTypes.SPAINISH:
				languageText = "¡HEY, GRACIAS POR DESCARGAR NUESTRO JUEGO!";
				break;
		}
		
		if (string.IsNullOrEmpty(languageText)) {
			languageText = string.Empty;
		}
		// As in every method here, an unmatched language returns "" rather than a fallback to one
		// of the four texts.
		return languageText.ToUpper();
	}
	
}
