/*
 * Xunit tests that drive offline single-player rounds frame by frame through EngineHost. Each test
 * builds an OfflineArena from a player count, spawn points and optional blocks, hurry-up blocks or
 * round time, and most then call StartRound. Input goes in by setting the joystick position,
 * firing the arrow EventTriggers or invoking the touch buttons' onClick, and the tests assert on
 * positions, bombs, HUD text and the manager's status. RunUntil waits on a condition within a
 * frame budget and is wrapped in Assert.True. Tests that reach the backend log in first and run
 * Database coroutines to completion with RunToEnd.
 */
using System;
using System.Collections;
using System.Linq;
using Host;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Status = GameOfflineManager.GameStatusTypes;

public class OfflineRoundTests : GameTest
{
    /// <summary>
    /// Spawn spots at the four corners (±7) and the centre; the round-start test only requires that
    /// every player lands on one of them and that no two share one.
    /// </summary>
    static readonly Vector3[] Corners = { new Vector3(-7, 0, -7), new Vector3(7, 0, 7), new Vector3(-7, 0, 7), new Vector3(7, 0, -7), new Vector3(0, 0, 0) };

    [Fact]
    public void RoundStart_SpawnsTheHumanAndTheAIs_CountsDownThenTheRoundClock()
    {
        // The first argument is the total player count: with 3 the test expects one human and two
        // AIs, and Build(1, ...) elsewhere yields the human alone.
        OfflineArena arena = OfflineArena.Build(3, Corners);

        // Activating the manager and stepping one frame starts the round's setup without
        // StartRound, so the countdown state can be observed from its first frame.
        arena.Manager.gameObject.SetActive(true);
        EngineHost.Step(1);

        PlayerGamePlayControlPractice[] players = arena.Players;
        Assert.Equal(3, players.Length);
        // Exactly one human; every other player is checked below to be an AI on each of its three
        // components, not only the gameplay control.
        Assert.Single(players, p => p.PlayerType == PlayerGamePlayControlPractice.PlayerTypes.HUMAN);
        Assert.All(arena.AIs, ai =>
        {
            Assert.Equal(PlayerMovementPractice.PlayerTypes.IA, ai.GetComponent<PlayerMovementPractice>().PlayerType);
            Assert.Equal(PlayerPowerupManagerPractice.PlayerTypes.IA, ai.GetComponent<PlayerPowerupManagerPractice>().PlayerType);
            Assert.Equal(PlayerParametersPractice.PlayerTypes.IA, ai.GetComponent<PlayerParametersPractice>().PlayerType);
        });
        // Three distinct positions for three players proves no two were put on the same spawn
        // spot.
        Assert.Equal(3, players.Select(p => p.transform.position).Distinct().Count());
        Assert.All(players, p => Assert.Contains(p.transform.position, Corners));
        Assert.Equal(Status.STARTING_GAME, arena.Manager.GameStatusType);
        // The exit button must not exist yet while the round is still starting.
        Assert.False(GameObject.Find("ButtonExit") != null);

        // Nobody moves during the countdown; about four seconds later the round starts and its clock runs.
        Vector3 before = arena.Human.transform.position;
        // The stick is pushed before the countdown ends, so the position check after GAME_STARTED
        // shows that input is ignored until then.
        arena.Joystick.position = new Vector2(1, 0);
        Assert.True(EngineHost.RunUntil(() => arena.Manager.GameStatusType == Status.GAME_STARTED, 300));
        Assert.Equal(before, arena.Human.transform.position);
        // The 200–260 frame window brackets the roughly four-second countdown, which puts a step
        // at about a fiftieth to a sixtieth of a second; the other frame budgets in this class
        // rely on the same scale.
        Assert.InRange(EngineHost.Frame, 200, 260);
        EngineHost.Step(45);
        // Once the round starts its clock shows minutes and seconds counting down from three
        // minutes, so after 45 more frames it reads 2:59.
        Assert.Equal("2:59", arena.TimeText.text);
        // One power-up object is prepared per block, so the two counts must match.
        Assert.Equal(arena.Blocks.Count, arena.Powerups.powerupsGO.Length);
    }

    [Theory]
    [InlineData(GameSettings.MovementJoystickSettingsTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES)]
    [InlineData(GameSettings.MovementJoystickSettingsTypes.ARROWS_MOVEMENT)]
    public void Human_WalksWhereTheStickOrTheArrowPoints_AndStopsOnRelease(GameSettings.MovementJoystickSettingsTypes controls)
    {
        // The movement setting is set before Build so the arena's controls are created in that
        // mode.
        GameSettings.MovementJoystickSettingsType = controls;
        OfflineArena arena = OfflineArena.Build(1, new[] { new Vector3(0, 0, -3), new Vector3(7, 0, 7) });
        arena.StartRound();
        PlayerGamePlayControlPractice human = arena.Human;
        Assert.Equal(new Vector3(0, 0, -3), human.transform.position);

        // Right on the stick (or the right arrow) is +z on this map.
        EventTrigger arrow = GameObject.Find("ArrowButtonRight").GetComponent<EventTrigger>();
        // Arrow mode is driven through the button's pointer-down; analog mode through the joystick
        // position. Both are released below, whichever was used.
        if (controls == GameSettings.MovementJoystickSettingsTypes.ARROWS_MOVEMENT)
        {
            arrow.OnPointerDown(null);
        }
        else
        {
            arena.Joystick.position = new Vector2(1, 0);
        }
        EngineHost.Step(50);
        // From z -3 the player must cover 1.5 to 3 units along +z in 50 frames while x stays at 0
        // to two decimals, so the move is straight up the lane.
        Assert.InRange(human.transform.position.z, -1.5f, 0f);
        Assert.Equal(0f, human.transform.position.x, 2);
        // There is no run button (the old one, TouchButton2, is not wired): the player runs past a speed, which at
        // the base speed cap (2.3) the arrows reach (2.2) and the stick does not (2.4).
        Assert.True(human.GetComponent<PlayerMovementPractice>().isWalking);
        // Running is derived from speed only: the arrows' 2.2 passes the point where running
        // begins, the stick's 2.4 is capped at 2.3 and does not, so isRunning must match the
        // control mode.
        Assert.Equal(controls == GameSettings.MovementJoystickSettingsTypes.ARROWS_MOVEMENT, human.GetComponent<PlayerMovementPractice>().isRunning);

        arena.Joystick.position = Vector2.zero;
        arrow.OnPointerUp(null);
        // Twenty frames let the player come to rest; twenty more must leave the position
        // unchanged, which catches any drift after release.
        EngineHost.Step(20);
        Vector3 stopped = human.transform.position;
        EngineHost.Step(20);
        Assert.Equal(stopped, human.transform.position);
    }

    [Fact]
    public void Human_WalkingIntoAWall_StopsAtIt()
    {
        GameSettings.MovementJoystickSettingsType = GameSettings.MovementJoystickSettingsTypes.ARROWS_MOVEMENT;
        OfflineArena arena = OfflineArena.Build(1, new[] { new Vector3(5, 0, 1), new Vector3(-7, 0, -7) });
        arena.StartRound();
        PlayerGamePlayControlPractice human = arena.Human;

        // Down is +x on this map: the wall's face is at 7.5, the player's capsule 0.3 wide on each side.
        GameObject.Find("ArrowButtonDown").GetComponent<EventTrigger>().OnPointerDown(null);
        EngineHost.Step(150);
        // The player starts at x 5 and walks +x for 150 frames, well past the wall; the capsule's
        // 0.3 half-width stops its centre at 7.5 - 0.3 = 7.2.
        Assert.Equal(7.2f, human.transform.position.x, 3);
        Assert.Equal(1f, human.transform.position.z, 2);
        // The player keeps to the floor and is not pushed up over the wall.
        Assert.Equal(0f, human.transform.position.y);
    }

    [Fact]
    public void Human_CannotWalkBackOntoItsBomb_OnceItHasSteppedOff()
    {
        GameSettings.MovementJoystickSettingsType = GameSettings.MovementJoystickSettingsTypes.ARROWS_MOVEMENT;
        OfflineArena arena = OfflineArena.Build(1, new[] { new Vector3(0, 0, -3), new Vector3(7, 0, 7) });
        arena.StartRound();
        PlayerGamePlayControlPractice human = arena.Human;
        // A remote-controlled bomb does not explode on its own timer, so it stays in place for the
        // whole walk away and back.
        human.playerPowerupManagerClass.BombSelectedPowerupType = PlayerPowerupManagerPractice.BombSelectedPowerupTypes.BOMB_REMOTE_CONTROLLED;
        // Touch button 4 lays the main bomb at the player's position.
        arena.TouchButtons[4].onClick.Invoke();
        EngineHost.Step(10);
        BombPractice bomb = Assert.Single(arena.Bombs);

        // Off it up the lane (+z), then back (slowed to a push by the bomb ahead): the player's capsule (0.3) stops
        // against the bomb's box (0.4).
        EventTrigger right = GameObject.Find("ArrowButtonRight").GetComponent<EventTrigger>(), left = GameObject.Find("ArrowButtonLeft").GetComponent<EventTrigger>();
        right.OnPointerDown(null);
        EngineHost.Step(40);
        right.OnPointerUp(null);
        left.OnPointerDown(null);
        EngineHost.Step(200);
        // The player approaches from the +z side, so the gap between centres is the capsule's 0.3
        // plus the bomb box's 0.4, 0.7.
        Assert.Equal(0.7f, human.transform.position.z - bomb.transform.position.z, 3);
    }

    [Fact]
    public void TouchButtons_LayABomb_UpToTheLimit_DetonateARemoteBomb_AndLayAMine()
    {
        OfflineArena arena = OfflineArena.Build(1, new[] { new Vector3(0, 0, -3), new Vector3(7, 0, 7) });
        arena.StartRound();
        PlayerGamePlayControlPractice human = arena.Human;
        // The bomb limit starts at one, and button 1, the remote detonator, stays hidden while no
        // remote bomb is laid.
        Assert.Equal("1", arena.BombsRemaining.text);
        Assert.False(arena.TouchButtons[1].gameObject.activeSelf);

        // Two presses in the same frame still lay a single bomb: the limit holds even before a
        // frame has run between presses.
        arena.TouchButtons[4].onClick.Invoke();
        arena.TouchButtons[4].onClick.Invoke();
        EngineHost.Step(10);
        BombPractice bomb = Assert.Single(arena.Bombs);
        Assert.Equal(BombPractice.BombTypes.BOMB_NORMAL, bomb.BombType);
        Assert.Same(human, bomb.playerGameplayControl);
        Assert.Equal("0", arena.BombsRemaining.text);

        // Walk off it; once it has gone off the counter is back and a remote bomb waits for button 1.
        arena.Joystick.position = new Vector2(1, 0);
        // Walking +z off the bomb while waiting for its ExplosionTime to go below zero keeps the
        // human out of the blast.
        Assert.True(EngineHost.RunUntil(() => bomb.ExplosionTime < 0, 200));
        arena.Joystick.position = Vector2.zero;
        Assert.False(human.isDead);
        // Once the bomb has exploded its slot is returned and the counter reads 1 again.
        Assert.Equal("1", arena.BombsRemaining.text);
        // A hundred frames let the blast clear before the power-up types change, so the next press
        // on button 4 lays a remote bomb.
        EngineHost.Step(100);
        human.playerPowerupManagerClass.BombSelectedPowerupType = PlayerPowerupManagerPractice.BombSelectedPowerupTypes.BOMB_REMOTE_CONTROLLED;
        human.playerPowerupManagerClass.AdditionalBombSelectedPowerupType = PlayerPowerupManagerPractice.AdditionalBombSelectedPowerupTypes.BOMB_MINE;
        arena.TouchButtons[4].onClick.Invoke();
        EngineHost.Step(10);
        BombPractice remote = arena.Bombs.Single(b => b.BombType == BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED);
        arena.Joystick.position = new Vector2(1, 0);
        EngineHost.Step(200);
        arena.Joystick.position = Vector2.zero;
        // After about four seconds the remote bomb's ExplosionTime is still above 2, while a
        // normal bomb laid with 2.0 to 3.3 would have gone off, so it waits for the detonator.
        Assert.True(remote.ExplosionTime > 2);
        arena.TouchButtons[1].onClick.Invoke();
        // Button 1 sets it off within ten frames.
        Assert.True(EngineHost.RunUntil(() => remote.ExplosionTime < 0, 10));
        Assert.False(human.isDead);

        EngineHost.Step(100);
        // Button 5 lays the additional bomb, here a mine; its counter drops to 2, which puts the
        // starting count at 3, as the flash-bang test also shows.
        arena.TouchButtons[5].onClick.Invoke();
        EngineHost.Step(10);
        Assert.Single(arena.Bombs, b => b.BombType == BombPractice.BombTypes.BOMB_MINE && b.enabled);
        Assert.Equal("2", GameObject.Find("AdditionalBombsRemaining").GetComponent<TMPro.TextMeshProUGUI>().text);
    }

    [Fact]
    public void KickButton_ComesWithTheKickPowerup_AndKicksTheBombAheadAway()
    {
        // The third argument places blocks; Blocks[0] at (3, -3) is paired with powerupsGO[0].
        OfflineArena arena = OfflineArena.Build(1, new[] { new Vector3(0, 0, -3), new Vector3(7, 0, 7) }, new[] { new Vector3(3, 0, -3) });
        arena.StartRound();
        PlayerGamePlayControlPractice human = arena.Human;
        PowerupsPractice powerup = arena.Powerups.powerupsGO[0].GetComponent<PowerupsPractice>();
        // Destroying the block reveals its power-up, whose type is then forced to the kick.
        arena.Blocks[0].OnDestroyed();
        powerup.PowerupType = PowerupsPractice.PowerupTypes.KICK_BOMB;
        // 55 frames pass the one-second delay before a revealed power-up can be taken, so the
        // teleport below picks it up within two frames.
        EngineHost.Step(55);
        // The kick button appears only once the kick power-up is held.
        Assert.False(arena.TouchButtons[3].gameObject.activeSelf);
        OfflineArena.Move(human, new Vector3(3, 0, -3));
        EngineHost.Step(2);
        Assert.True(arena.TouchButtons[3].gameObject.activeSelf);

        // A bomb laid at (0, -3); the human steps back off it and faces it: the kick sends it up the lane (+z).
        OfflineArena.Move(human, new Vector3(0, 0, -3));
        arena.TouchButtons[4].onClick.Invoke();
        EngineHost.Step(10);
        BombPractice bomb = Assert.Single(arena.Bombs);
        // From z -4 the human stands one cell below the bomb at z -3 and faces it, so the kick
        // drives the bomb along +z.
        OfflineArena.Move(human, new Vector3(0, 0, -4));
        EngineHost.Step(2);
        arena.TouchButtons[3].onClick.Invoke();
        EngineHost.Step(40);
        // After 40 frames the bomb has slid 1.5 to 2.5 units up the lane and stays on x 0.
        Assert.InRange(bomb.transform.position.z, -1.5f, -0.5f);
        Assert.Equal(0f, bomb.transform.position.x, 3);
        Assert.True(EngineHost.RunUntil(() => bomb.ExplosionTime < 0, 200));
        Assert.False(human.isDead);
        // No errors may have been logged during the kick or the explosion.
        Assert.Empty(UnityEngine.Debug.Errors);
    }

    [Fact]
    public void FlashBangButton_HoldsTheFlashBangInTheHand_ThrowsIt_AndItBlindsTheAIs()
    {
        OfflineArena arena = OfflineArena.Build(2, Corners);
        arena.StartRound();
        PlayerGamePlayControlPractice human = arena.Human, ai = arena.AIs.Single();
        // At (0, -3) the human's throw goes along +z, toward the centre.
        OfflineArena.Move(human, new Vector3(0, 0, -3));
        human.playerPowerupManagerClass.AdditionalBombSelectedPowerupType = PlayerPowerupManagerPractice.AdditionalBombSelectedPowerupTypes.BOMB_FLASHBANG;

        arena.TouchButtons[5].onClick.Invoke();
        EngineHost.Step(10);
        BombPractice flashBang = Assert.Single(arena.Bombs);
        Assert.Equal(BombPractice.BombTypes.BOMB_FLASHBANG, flashBang.BombType);
        // While held, the flash-bang is a child of the right-hand bone, and using it takes the
        // additional count from 3 to 2.
        Assert.Equal("hand.fk.R", flashBang.transform.parent.name);
        Assert.True(human.GetComponent<PlayerMovementPractice>().isThrowingFlashBang);
        Assert.Equal("2", GameObject.Find("AdditionalBombsRemaining").GetComponent<TMPro.TextMeshProUGUI>().text);
        EngineHost.Step(30);
        // After 30 frames it has left the hand and been thrown forward past z -2.
        Assert.Null(flashBang.transform.parent);
        Assert.True(flashBang.transform.position.z > -2);

        Assert.True(EngineHost.RunUntil(() => flashBang.ExplosionTime < 0, 100));
        // The count returns to 3 once the flash-bang explodes, just as the bomb counter returns
        // for laid bombs.
        Assert.Equal("3", GameObject.Find("AdditionalBombsRemaining").GetComponent<TMPro.TextMeshProUGUI>().text);
        PlayerMovementPractice aiMovement = ai.GetComponent<PlayerMovementPractice>();
        // Only the AI is blinded; the thrower is spared, and the screen flash does not play for
        // the human's own flash-bang.
        Assert.True(aiMovement.IsBlindByFlashBang);
        Assert.False(human.GetComponent<PlayerMovementPractice>().IsBlindByFlashBang);
        Assert.False(UnityEngine.Object.FindObjectOfType<FlashBangEffect>().isPlayingEffect);
        // The AI's blindness wears off within 60 frames and the flash-bang does not kill it.
        Assert.True(EngineHost.RunUntil(() => !aiMovement.IsBlindByFlashBang, 60));
        Assert.False(ai.isDead);
        Assert.Empty(UnityEngine.Debug.Errors);
    }

    [Fact]
    public void FlashBang_OfAnotherPlayer_FlashesTheHumansScreen_MutesTheMusic_AndBlindsItUntilTheFlashFades()
    {
        OfflineArena arena = OfflineArena.Build(2, Corners);
        arena.StartRound();
        PlayerGamePlayControlPractice ai = arena.AIs.Single();
        PlayerMovementPractice human = arena.Human.GetComponent<PlayerMovementPractice>();
        FlashBangEffect effect = UnityEngine.Object.FindObjectOfType<FlashBangEffect>();
        // The AIs throw none here: a flash-bang of the AI's, lying on the floor as a thrown one lands.
        BombPractice flashBang = UnityEngine.Object.Instantiate(arena.BombPrefab, new Vector3(0, 0.5f, 0), Quaternion.identity).GetComponent<BombPractice>();
        flashBang.BombType = BombPractice.BombTypes.BOMB_FLASHBANG;
        // With the AI as owner the human is the one to be blinded, which brings in the screen
        // effect and the music.
        flashBang.playerGameplayControl = ai;

        Assert.True(EngineHost.RunUntil(() => flashBang.ExplosionTime < 0, 150));
        GameObject image = effect.transform.Find("FlashBangImage").gameObject;
        Assert.True(image.activeSelf);
        Assert.True(human.IsBlindByFlashBang);
        Assert.False(ai.GetComponent<PlayerMovementPractice>().IsBlindByFlashBang);
        // The flash silences the music entirely.
        Assert.Equal(0f, arena.Audio.audioSourceMusic.volume);

        // White for the clip's second, then a two-second fade: the music is back, then the screen clears and the human sees.
        EngineHost.Step(55);
        // About a second on, the music is back at full volume while the human is still blind.
        Assert.Equal(1f, arena.Audio.audioSourceMusic.volume);
        Assert.True(human.IsBlindByFlashBang);
        Assert.True(EngineHost.RunUntil(() => !human.IsBlindByFlashBang, 150));
        // Blindness ends together with the fade, and the flash image is hidden again.
        Assert.False(image.activeSelf);
        Assert.Empty(UnityEngine.Debug.Errors);
    }

    [Fact]
    public void Bomb_CountsDownAndExplodes_BlastStopsAtBlocksAndWalls_BreaksBlocksIntoPowerups_KillsThePlayerOnIt()
    {
        // The human stands by the lower wall: a block 1 and one 2 cells up the lane, one 2 cells aside.
        Vector3[] blocks = { new Vector3(0, 0, -6), new Vector3(0, 0, -5), new Vector3(2, 0, -7) };
        // The human at (0, -7) stands half a unit from the wall face at z -7.5; the bomb is laid
        // on its spot.
        OfflineArena arena = OfflineArena.Build(1, new[] { new Vector3(0, 0, -7), new Vector3(7, 0, 7) }, blocks);
        arena.StartRound();
        PlayerGamePlayControlPractice human = arena.Human;

        arena.TouchButtons[4].onClick.Invoke();
        EngineHost.Step(10);
        BombPractice bomb = Assert.Single(arena.Bombs);
        // Ten frames after laying, the fuse reads between 2.0 and 3.3 seconds.
        Assert.InRange(bomb.ExplosionTime, 2.0f, 3.3f);
        Assert.True(EngineHost.RunUntil(() => bomb.ExplosionTime < 0, 200));
        EngineHost.Step(60);

        // The human dies in its own blast; with no one else in the round it ends at once.
        Assert.True(human.isDead);
        Assert.Equal(Status.GAME_FINISHED, arena.Manager.GameStatusType);
        Assert.False(arena.Blocks[0].gameObject.activeSelf);
        // The block at z -5 survives because the one at z -6 stops the blast first.
        Assert.True(arena.Blocks[1].gameObject.activeSelf);
        Assert.False(arena.Blocks[2].gameObject.activeSelf);
        // The recorded reaches trace the stops: 1 to the block at z -6, about 0.5 to the wall
        // face, and 2 to the block at x 2.
        Assert.Equal(1f, bomb.ExplosionRange1MaxValue, 3);
        Assert.InRange(bomb.ExplosionRange3MaxValue, 0.5f, 0.52f);
        Assert.Equal(2f, bomb.ExplosionRange4MaxValue, 3);
        GameObject[] shown = arena.Powerups.powerupsGO.Where(p => p.activeSelf).ToArray();
        Assert.Equal(2, shown.Length);
        // Power-ups appear only where blocks broke, half a unit above each block's position.
        Assert.All(shown, p => Assert.Contains(p.transform.position, new[] { blocks[0], blocks[2] }.Select(b => b + new Vector3(0, 0.5f, 0))));
    }

    [Fact]
    public void Powerup_TakenByWalkingOntoIt_GivesItsEffect_ThenDisappears()
    {
        // The block at (0, -1) holds the power-up; the human starts two cells behind it.
        OfflineArena arena = OfflineArena.Build(1, new[] { new Vector3(0, 0, -3), new Vector3(7, 0, 7) }, new[] { new Vector3(0, 0, -1) });
        arena.StartRound();
        PlayerGamePlayControlPractice human = arena.Human;
        PowerupsPractice powerup = arena.Powerups.powerupsGO[0].GetComponent<PowerupsPractice>();
        arena.Blocks[0].OnDestroyed();
        Assert.True(powerup.gameObject.activeSelf);
        powerup.PowerupType = PowerupsPractice.PowerupTypes.BOMB_EXPLOSION_RANGE;

        // Not yet: a power-up can be taken one second after it appears.
        OfflineArena.Move(human, new Vector3(0, 0, -1));
        EngineHost.Step(10);
        // Ten frames after it appears the power-up is not taken yet, so the range stays at its
        // starting 2.
        Assert.Equal(2f, human.playerPowerupManagerClass.explosionRangePowerup);
        OfflineArena.Move(human, new Vector3(0, 0, -3));
        EngineHost.Step(50);
        OfflineArena.Move(human, new Vector3(0, 0, -1));
        EngineHost.Step(2);
        // After 60 more frames, past the one second, stepping back onto it raises the range by 2,
        // from 2 to 4.
        Assert.Equal(4f, human.playerPowerupManagerClass.explosionRangePowerup);
        Assert.True(powerup.powerupUsed);
        // The used power-up hides itself within 100 frames.
        Assert.True(EngineHost.RunUntil(() => !powerup.gameObject.activeSelf, 100));
    }

    [Fact]
    public void Powerups_BoughtEarlier_AreUsedWhenLoggedIn_AndARoundComesOffOnTheBackend()
    {
        LogIn();
        // Buys three speed and two max-bomb power-ups, then reads the counts back into
        // GameContext.
        RunToEnd(Database.SetPlayerPowerupsOnDatabase_Coroutine(speedCount: 3, maxbombscount: 2, isPurchasing: true));
        RunToEnd(Database.GetPlayerPowerupsOnDatabase_Coroutine());
        // Two POWERUP items are added, one equipped and one not, which decides which bought
        // power-up the round uses.
        GameContext.userItens.Add(new UserItensDatabase { Itemid = "00123", Itemtype = "POWERUP", Isequipped = true });
        GameContext.userItens.Add(new UserItensDatabase { Itemid = "00323", Itemtype = "POWERUP", Isequipped = false });

        OfflineArena arena = OfflineArena.Build(1, new[] { new Vector3(0, 0, -3), new Vector3(7, 0, 7) });
        arena.StartRound();
        PlayerPowerupManagerPractice powerups = arena.Human.playerPowerupManagerClass;
        // Only speed is applied in the round (4), while max bombs keeps its base of 1.
        Assert.Equal(4f, powerups.maxSpeedPowerup);
        Assert.Equal(1, powerups.MaxBombsPowerup);

        // The round's backend update runs while Database.isLoading is set, so waiting for it to
        // clear comes before reading the counts back.
        Assert.True(EngineHost.RunUntil(() => !Database.isLoading, 1000));
        RunToEnd(Database.GetPlayerPowerupsOnDatabase_Coroutine());
        // Only the used power-up is spent: speed drops from 3 to 2, and max bombs stays 2.
        Assert.Equal(2, GameContext.userPowerupsDatabase.Speedcount);
        Assert.Equal(2, GameContext.userPowerupsDatabase.Maxbombscount);
    }

    [Fact]
    public void AI_WalksTheFreeSpaces_TurnsAtTheWalls_LaysABombAtABlock_AndLeavesItsRange()
    {
        OfflineArena arena = OfflineArena.Build(2, new[] { new Vector3(-7, 0, -7), new Vector3(7, 0, 7), new Vector3(0, 0, 0) }, new[] { new Vector3(-7, 0, 2) });
        arena.StartRound();
        PlayerGamePlayControlPractice ai = arena.AIs.Single();
        OfflineArena.Move(arena.Human, new Vector3(7, 0, 7));
        // The human is moved to the far corner and its movement turned off so it cannot block or
        // bomb the AI.
        arena.Human.GetComponent<PlayerMovementPractice>().enabled = false;

        // Up the left edge towards the block at (-7, 2): it lays a bomb there, turns back and gets out of reach.
        OfflineArena.Move(ai, new Vector3(-7, 0, -4), 0);
        PlayerMovementPractice movement = ai.GetComponent<PlayerMovementPractice>();
        movement.IARotationType = PlayerMovementPractice.IARotationTypes.RIGHT;
        // The AI lays its bomb by itself within 300 frames, and the bomb's owner must be that AI.
        Assert.True(EngineHost.RunUntil(() => arena.Bombs.Length > 0, 300));
        BombPractice bomb = arena.Bombs[0];
        Assert.Same(ai, bomb.playerGameplayControl);
        Assert.True(EngineHost.RunUntil(() => bomb.ExplosionTime < 0, 200));
        EngineHost.Step(60);
        // The AI escapes its own blast, which breaks the block.
        Assert.False(ai.isDead);
        Assert.False(arena.Blocks[0].gameObject.activeSelf);

        // Left to itself until its next bomb is due, it keeps to the arena, turning at the walls.
        var headings = new System.Collections.Generic.HashSet<PlayerMovementPractice.IARotationTypes>();
        // Each of 300 frames is checked, so a single frame outside the arena would fail; the ±7.75
        // bound is loose and only catches leaving it.
        for (int i = 0; i < 300; i++)
        {
            EngineHost.Step(1);
            headings.Add(movement.IARotationType);
            Assert.InRange(ai.transform.position.x, -7.75f, 7.75f);
            Assert.InRange(ai.transform.position.z, -7.75f, 7.75f);
        }
        // More than one heading over the run shows that the AI turned.
        Assert.True(headings.Count > 1);
    }

    [Fact]
    public void Hurryup_BelowOneMinute_DropsTheBlocks_AndAFallingBlockKillsThePlayerUnderIt()
    {
        // A 61-second round crosses the one-minute mark about a second after it starts; the
        // hurry-up blocks begin active at their placed positions.
        OfflineArena arena = OfflineArena.Build(1, new[] { new Vector3(0, 0, -3), new Vector3(7, 0, 7) }, hurryup: new[] { new Vector3(0, 0.5f, -3), new Vector3(1, 0.5f, -3) }, roundTime: 61f);
        Assert.All(arena.HurryupBlocks, b => Assert.True(b.gameObject.activeSelf));
        arena.StartRound();
        // Starting the round hides them and lifts them to y 20 until their drop.
        Assert.All(arena.HurryupBlocks, b => Assert.False(b.gameObject.activeSelf));
        Assert.All(arena.HurryupBlocks, b => Assert.Equal(20f, b.transform.position.y));
        PlayerGamePlayControlPractice human = arena.Human;

        Assert.True(EngineHost.RunUntil(() => arena.HurryupBlocks[0].gameObject.activeSelf, 100));
        // The first drop comes only once the clock is below 60 seconds; the second follows within
        // 20 frames.
        Assert.True(arena.Manager.TimeRound < 60f);
        Assert.True(EngineHost.RunUntil(() => arena.HurryupBlocks[1].gameObject.activeSelf, 20));

        // Released, the block falls by gravity alone: 18.5 down to the player's head in about two seconds.
        Assert.False(human.isDead);
        Assert.True(EngineHost.RunUntil(() => human.isDead, 150));
        // After killing the player the block comes to rest on the ground.
        Assert.True(EngineHost.RunUntil(() => arena.HurryupBlocks[0].isOnGround, 20));
    }

    [Fact]
    public void RoundEnd_TimeUp_IsADraw_AndTheEndPanelRestartsTheRound()
    {
        // With a two-second round both players are still alive at time-up, which makes the result
        // a draw.
        OfflineArena arena = OfflineArena.Build(2, Corners, roundTime: 2f);
        arena.StartRound();
        Assert.True(EngineHost.RunUntil(() => arena.Manager.GameStatusType == Status.GAME_FINISHED, 200));
        // The end panel shows some time after the finish, within 600 frames.
        Assert.True(EngineHost.RunUntil(() => arena.EndPanel.activeSelf, 600));
        Assert.Equal(GameOfflineManager.GameFinishResultTypes.GAME_DRAW, arena.Manager.GameFinishResultType);
        Assert.Equal(Languages.SinglePlayerEndGameText_Return(), arena.EndTitle.text);

        // Confirming the restart goes through the LOADING scene and queues the single-player round
        // again.
        arena.Manager.OnConfirmRestart();
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 200));
        SceneLoadingManager loader = UnityEngine.Object.FindObjectOfType<SceneLoadingManager>();
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.BOMBER_BATTLE_SINGLEPLAYER_ROUND_0, loader.nextSceneToLoad);
    }

    [Fact]
    public void RoundEnd_LastOneAlive_Wins_GiftPointsArePosted_AndTheEndPanelGoesBackToTheMenu()
    {
        LogIn();
        // The player's power-up record is replaced with a new default one before the round is
        // built.
        GameContext.userPowerupsDatabase = new UserPowerupsDatabase();
        OfflineArena arena = OfflineArena.Build(2, Corners);
        arena.StartRound();
        PlayerGamePlayControlPractice human = arena.Human, ai = arena.AIs.Single();

        // The AI is caught by the human's bomb.
        OfflineArena.Move(human, new Vector3(0, 0, 0));
        arena.TouchButtons[4].onClick.Invoke();
        EngineHost.Step(10);
        OfflineArena.Move(human, new Vector3(5, 0, 5));
        ai.GetComponent<PlayerMovementPractice>().enabled = false;
        OfflineArena.Move(ai, new Vector3(0, 0, 1));
        Assert.True(EngineHost.RunUntil(() => ai.isDead, 200));
        Assert.Equal(Status.GAME_FINISHED, arena.Manager.GameStatusType);
        Assert.True(EngineHost.RunUntil(() => arena.EndPanel.activeSelf, 600));
        Assert.Equal(GameOfflineManager.GameFinishResultTypes.GAME_HAS_WINNER, arena.Manager.GameFinishResultType);
        Assert.Same(human, arena.Manager.playerGameplayControlWinner);
        // The human's win posts one gift point.
        Assert.Equal(1, GameContext.giftPoints);

        // Declining the restart also goes through LOADING, but on to the main menu.
        arena.Manager.OnCancelRestart();
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 200));
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU, UnityEngine.Object.FindObjectOfType<SceneLoadingManager>().nextSceneToLoad);
    }

    /// <summary>An account on the backend stand-in, registered by the game, whose credentials PlayerPrefs keep.</summary>
    void LogIn()
    {
        // Registers an account with the backend through CheckPlayerOnDatabase_Coroutine after
        // storing its credentials in PlayerPrefs; isLoggedIn is set by hand once the coroutine has
        // finished.
        StartBackend();
        PlayerPrefs.SetString("UsernameIDShared_Unity", "user-1");
        PlayerPrefs.SetString("Password_Unity", "secret");
        RunToEnd(Database.CheckPlayerOnDatabase_Coroutine("mac", "user-1", "Ana", "secret", "ana@mail", "F", false));
        GameContext.isLoggedIn = true;
    }
}
