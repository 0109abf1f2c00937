/*
 * Runs a maze chase game on MonoGame. LoadContent builds a tile grid from a column-major code
 * table and places the player and four ghosts, then Update steers them frame by frame while Draw
 * renders whichever screen is current. A game-level state machine chooses between the instructions
 * screen, play and the death screen, and both Update and Draw branch on the runtime type of its
 * current state. During play, input sets a wished-for direction that is applied only at tile
 * centres or on reversal, and eating a pellet rewrites that grid cell. A big pellet puts every
 * ghost into its evading state behind a shared timer.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PacMan.Classes;

namespace PacMan;

public class Game1 : Game
{
    private GraphicsDeviceManager _graphics;
    private SpriteBatch _spriteBatch;

	/// <summary>
	/// Top-level screen machine; the type of its current state decides which branch of Update and
	/// Draw runs.
	/// </summary>
	private GameFSM gameStateMachine;
    private Player player;
    private Ghost blinky;
    private Ghost pinky;
    private Ghost inky;
    private Ghost clyde;
    /// <summary>
    /// ghostsEvading gates the counting of evadeTimer, in milliseconds; the two are only set
    /// together in UpdateScoreAndTiles and only cleared together in Update.
    /// </summary>
    private bool ghostsEvading = false;
    private double evadeTimer = 0.0;
    /// <summary>
    /// After a hit, canDamage is false and runLifeCooldown makes Update add each frame's elapsed
    /// milliseconds to lifeCooldownTimer until 1500 ms, so one ghost overlap costs one life rather
    /// than one per frame.
    /// </summary>
    private double lifeCooldownTimer = 0.0;
    private bool runLifeCooldown = false;
    private bool canDamage = true;
    /// <summary>
    /// Flips on each small pellet so the two chomp sounds alternate.
    /// </summary>
    private bool chompToggle = true;
    /// <summary>
    /// The four ghosts in the order they move and are tested for collisions; Draw draws them
    /// through their own fields rather than through this list.
    /// </summary>
    private List<Ghost> activeGhosts;
    /// <summary>
    /// Tile under the player's centre, in grid columns and rows, recomputed each gameplay frame.
    /// </summary>
    private Vector2 playerTilePos;
    /// <summary>
    /// Last direction asked for. It keeps its value when no key is held, so a turn pressed early is
    /// taken at the next tile centre where it is possible. It is zero until the first input.
    /// </summary>
    private Vector2 desiredDir;
    /// <summary>
    /// Indexed [column, row]; 28 by 30 once SetupGrid has run.
    /// </summary>
    private Tile[,] grid;
    private SpriteFont font;
    private SoundEffect chompA;
    private SoundEffect chompB;
    private SoundEffect startSound;
    private SoundEffect deathSound;
    private SoundEffect sirenSound;
    private SoundEffect eatGhostSound;

    /// <summary>
    /// Maps each layout code to its texture and to whether the tile can be walked on, holds a small
    /// pellet or holds a big pellet. SetupGrid reads it, and UpdateScoreAndTiles uses code 0 as the
    /// cleared tile.
    /// </summary>
    Dictionary<int, (Texture2D texture, bool walkable, bool smallPellet, bool bigPellet)> tileDefinitions;

    private Texture2D playerSpriteRight;
    private Texture2D playerSpriteLeft;
    private Texture2D playerSpriteUp;
    private Texture2D playerSpriteDown;
    private Texture2D blinkySprite;
    private Texture2D pinkySprite;
    private Texture2D inkySprite;
    private Texture2D clydeSprite;
    private Texture2D gameLogo;

    /// <summary>
    /// Pixel size of one grid cell; it scales tile positions, converts pixel positions back to tile
    /// indices and sets sprite sizes on every screen.
    /// </summary>
    private int tileSize = 64;
    
    /// <summary>
    /// Every Content.Load call in LoadContent resolves its asset name under the Content folder.
    /// </summary>
    public Game1()
    {
        _graphics = new GraphicsDeviceManager(this);
        Content.RootDirectory = "Content";
        IsMouseVisible = true;
    }

    protected override void Initialize()
    {
        // 28 columns times 64 px gives 1792 and 30 rows times 64 px gives 1920, so the back buffer
        // fits the whole grid at tileSize.
        _graphics.PreferredBackBufferWidth = 1792;
        _graphics.PreferredBackBufferHeight = 1920;
        _graphics.ApplyChanges();

        base.Initialize();
    }

    protected override void LoadContent()
    {
        _spriteBatch = new SpriteBatch(GraphicsDevice);

		// ref: https://love2d.org/wiki/State_Machine
		// Using the FSM design pattern to transition between game states
		
		// Game state machine (GSM)
		gameStateMachine = new GameFSM(new Instructions(), new Gameplay(), new Death());

        font = Content.Load<SpriteFont>("GameFont");


        playerSpriteRight = Content.Load<Texture2D>("right1");
        playerSpriteLeft = Content.Load<Texture2D>("left1");
        playerSpriteUp = Content.Load<Texture2D>("up1");
        playerSpriteDown = Content.Load<Texture2D>("down1");

        // Each SoundEffect.Play call starts a fire-and-forget instance, so overlapping plays of
        // the same sound are possible.
        chompA = Content.Load<SoundEffect>("chompA");
        chompB = Content.Load<SoundEffect>("chompB");
        startSound = Content.Load<SoundEffect>("pacman_beginning");
        deathSound = Content.Load<SoundEffect>("death");
        sirenSound = Content.Load<SoundEffect>("siren");
        eatGhostSound = Content.Load<SoundEffect>("eatingGhost");

        // Player
        player = new Player(playerSpriteRight, tileSize);
        // Speed is pixels moved per Update call: Update adds velocity times speed to the position
        // with no scaling by elapsed time, so a velocity of (1, 0) moves 4 px right each frame.
        player.SetSpeed(4.0f);

        // Logo
        gameLogo = Content.Load<Texture2D>("pacmanLogo");

        // The first index is the column x and the second the row y, because SetupGrid reads
        // layout[x, y]. So each brace row below is one vertical column of the maze, listed from
        // top to bottom. Every code here must be a key of tileDefinitions, or SetupGrid's lookup
        // throws.
        int[,] layout = new int[28, 30] {
            { 39, 39, 4,  7,  7,  7,  7,  7,  7,  7,  7,  3,  0,  0,  0,  9,  0, 10, 39, 39, 39, 4,  7,  7,  7,  7,  7,  7,  7,  3 },
            { 39, 39, 9,  1,  1,  2,  1,  1,  1,  1,  1,  10, 39, 39, 39, 9,  0, 10, 39, 39, 39, 9,  1,  1,  1,  2,  1,  1,  1,  10 },
            { 39, 39, 9,  1,  16, 12, 18, 1,  16, 18, 1,  10, 39, 39, 39, 9,  0, 10, 39, 39, 39, 9,  1,  16, 12, 12, 12, 18, 1,  10 },
            { 39, 39, 9,  1,  13, 39, 14, 1,  13, 14, 1,  10, 39, 39, 39, 9,  0, 10, 39, 39, 39, 9,  1,  13, 39, 39, 39, 14, 1,  10 },
            { 39, 39, 9,  1,  13, 39, 14, 1,  13, 14, 1,  10, 39, 39, 39, 9,  0, 10, 39, 39, 39, 9,  1,  13, 39, 39, 39, 14, 1,  10 },
            { 39, 39, 9,  1,  13, 39, 14, 1,  13, 14, 1,  15, 7,  7,  7,  17, 0, 15, 7,  7,  7,  17, 1,  13, 39, 39, 39, 14, 1,  10 },
            { 39, 39, 9,  1,  15, 11, 17, 1,  13, 14, 1,  1,  1,  1,  1,  1,  1, 1,  1,  1,  1,   1,  1,  15, 11, 11, 11, 17, 1,  10 },
            { 39, 39, 9,  1,  1,  1,  1,  1,  13, 15, 11, 11, 18, 0,  16, 11, 11, 11, 11, 11, 11, 18, 1,  1,  1,  1,  1,  1,  1,  10 },
            { 39, 39, 9,  1,  16, 12, 18, 1,  15, 12, 12, 12, 17, 0,  15, 12, 12, 12, 12, 12, 12, 17, 1,  1,  1,  16, 12, 18, 1,  10 },
            { 39, 39, 9,  1,  13, 39, 14, 1,  1,  1,  0,  0,  0,  0,  0,  0,  0,  0,  0,  1,  1,  1,  1,  1,  1,  13, 39, 14, 1,  10 },
            { 39, 39, 9,  1,  13, 39, 14, 1,  1,  1,  16, 18, 0,  32, 8,  8,  8,  34, 0,  16, 18, 1,  1,  1,  1,  13, 39, 14, 1,  10 },
            { 39, 39, 9,  1,  15, 11, 17, 1,  1,  1,  14, 14, 0,  10, 0,  0,  0,  9,  0,  13, 14, 1,  1,  1,  1,  15, 11, 17, 1,  10 },
            { 39, 39, 9,  1,  1,  1,  1,  1,  1,  1,  14, 14, 0,  10, 0,  0,  0,  9,  0,  13, 14, 1,  1,  1,  1,  1,  1,  1,  1,  10 },
            { 39, 39, 24, 11, 11, 11, 18, 1,  16, 11, 17, 14, 0,  38, 0,  0,  0,  9,  0,  13, 15, 11, 11, 18, 1,  16, 11, 11, 11, 30 },
            { 39, 39, 23, 12, 12, 12, 17, 1,  15, 12, 18, 14, 0,  38, 0,  0,  0,  9,  0,  13, 16, 12, 12, 17, 1,  15, 12, 12, 12, 29 },
            { 39, 39, 9,  1,  1,  1,  1,  1,  1,  1,  13, 14, 0,  10, 0,  0,  0,  9,  0,  13, 14, 1,  1,  1,  1,  1,  1,  1,  1,  10 },
            { 39, 39, 9,  1,  16, 12, 18, 1,  1,  1,  13, 14, 0,  10, 0,  0,  0,  9,  0,  13, 14, 1,  1,  1,  1,  16, 12, 18, 1,  10 },
            { 39, 39, 9,  1,  13, 39, 14, 1,  1,  1,  15, 17, 0,  31, 7,  7,  7,  33, 0,  15, 17, 1,  1,  1,  1,  13, 39, 14, 1,  10 },
            { 39, 39, 9,  1,  13, 39, 14, 1,  1,  1,  0,  0,  0,  0,  0,  0,  0,  0,  0,  1,  1,  1,  1,  1,  1,  13, 39, 14, 1,  10 },
            { 39, 39, 9,  1,  15, 11, 17, 1,  16, 11, 11, 11, 18, 0,  16, 11, 11, 11, 11, 11, 11, 18, 1,  1,  1,  15, 11, 17, 1,  10 },
            { 39, 39, 9,  1,  1,  1,  1,  1,  13, 16, 12, 12, 17, 0,  15, 12, 12, 12, 12, 12, 12, 17, 1,  1,  1,  1,  1,  1,  1,  10 },
            { 39, 39, 9,  1,  16, 12, 18, 1,  13, 14, 1,  1,  1,  1,  1,  1,  1,  1,  1,  1,  1,  1,  1,  16, 12, 12, 12, 18, 1,  10 },
            { 39, 39, 9,  1,  13, 39, 14, 1,  13, 14, 1,  16, 8,  8,  8,  18, 0,  16, 8,  8,  8,  18, 1,  13, 39, 39, 39, 14, 1,  10 },
            { 39, 39, 9,  1,  13, 39, 14, 1,  13, 14, 1,  10, 39, 39, 39, 9,  0,  10, 39, 39, 39, 9,  1,  13, 39, 39, 39, 14, 1,  10 },
            { 39, 39, 9,  1,  13, 39, 14, 1,  13, 14, 1,  10, 39, 39, 39, 9,  0,  10, 39, 39, 39, 9,  1,  13, 39, 39, 39, 14, 1,  10 },
            { 39, 39, 9,  1,  15, 11, 17, 1,  15, 17, 1,  10, 39, 39, 39, 9,  0,  10, 39, 39, 39, 9,  1,  15, 11, 11, 11, 17, 1,  10 },
            { 39, 39, 9,  1,  1,  2,  1,  1,  1,  1,  1,  10, 39, 39, 39, 9,  0,  10, 39, 39, 39, 9,  1,  1,  1,  2,  1,  1,  1,  10 },
            { 39, 39, 6,  8,  8,  8,  8,  8,  8,  8,  8,  5,  39, 39, 39, 9,  0,  10, 39, 39, 39, 6,  8,  8,  8,  8,  8,  8,  8,  5  }
        };

        // Textures are loaded by asset name and tied to layout codes only through tileDefinitions
        // below.
        Texture2D blankTile = Content.Load<Texture2D>("Maze-44");
        Texture2D blankRightAndLeftWithPellets = Content.Load<Texture2D>("Maze-45");
        Texture2D blankRightAndLeft = Content.Load<Texture2D>("Maze-47");
        Texture2D blankRight = Content.Load<Texture2D>("Maze-5");
        Texture2D blankLeft = Content.Load<Texture2D>("Maze-1");
        Texture2D blankTop = Content.Load<Texture2D>("Maze-4");
        Texture2D emptyTile = Content.Load<Texture2D>("Maze-0");
        Texture2D smallTile = Content.Load<Texture2D>("Maze-12");
        Texture2D wall = Content.Load<Texture2D>("Maze-10");
        Texture2D verticalWall = Content.Load<Texture2D>("Maze-3");
        Texture2D horizontalWall = Content.Load<Texture2D>("Maze-2");
        Texture2D wallBorderTile = Content.Load<Texture2D>("Maze-8");
        Texture2D wallBorderTile_one = Content.Load<Texture2D>("Maze-9");
        Texture2D topLeftInnerCorner = Content.Load<Texture2D>("Maze-6");
        Texture2D topRightInnerCorner = Content.Load<Texture2D>("Maze-7");
        Texture2D bottomLeftOuterCorner = Content.Load<Texture2D>("Maze-22");
        Texture2D bottomRightOuterCorner = Content.Load<Texture2D>("Maze-23");
        Texture2D topLeftOuterCorner = Content.Load<Texture2D>("Maze-26");
        Texture2D topRightOuterCorner = Content.Load<Texture2D>("Maze-27");
        Texture2D horizontalBottom = Content.Load<Texture2D>("Maze-18"); 
        Texture2D horizontalTop = Content.Load<Texture2D>("Maze-19");
        Texture2D verticalLeft = Content.Load<Texture2D>("Maze-16");
        Texture2D verticalRight = Content.Load<Texture2D>("Maze-17");
        Texture2D wallTile_one = Content.Load<Texture2D>("Maze-28");
        Texture2D wallTile_two = Content.Load<Texture2D>("Maze-29");
        Texture2D wallTile_three = Content.Load<Texture2D>("Maze-30");
        Texture2D wallTile_four = Content.Load<Texture2D>("Maze-31");
        Texture2D topIntersection = Content.Load<Texture2D>("Maze-33");
        Texture2D bottomIntersection = Content.Load<Texture2D>("Maze-32");
        Texture2D leftIntersection = Content.Load<Texture2D>("Maze-25");
        Texture2D rightIntersection = Content.Load<Texture2D>("Maze-24");
        Texture2D verticalTopRightCorner = Content.Load<Texture2D>("Maze-20");
        Texture2D smallIntersection = Content.Load<Texture2D>("Maze-14");
        Texture2D verticalDoorTop = Content.Load<Texture2D>("Maze-42");
        Texture2D verticalDoorMiddle = Content.Load<Texture2D>("Maze-43");
        Texture2D leftCurveAfterDoorBottom = Content.Load<Texture2D>("Maze-49");
        Texture2D rightCurveAfterDoorBottom = Content.Load<Texture2D>("Maze-48");
        Texture2D gate = Content.Load<Texture2D>("gate");


        // Only codes 0 to 3 are walkable; code 1 carries a small pellet and code 2 a big one.
        // Codes 0 and 39 share a texture, but 39 cannot be walked on.
        tileDefinitions = new Dictionary<int, (Texture2D, bool, bool, bool)>
        {
            { 0, (blankTile, true, false, false) },  
            { 1, (blankRightAndLeftWithPellets, true, true, false) }, 
            { 2, (blankRightAndLeft, true, false, true) }, 
            { 3, (blankRight, true, false, false) }, 
            { 4, (blankLeft, false, false, false) },  
            { 5, (blankTop, false, false, false) },   
            { 6, (emptyTile, false, false, false) },  
            { 7, (verticalWall, false, false, false) }, 
            { 8, (horizontalWall, false, false, false) }, 
            { 9, (wall, false, false, false) },     
            { 10, (smallTile, false, false, false) }, 
            { 11, (leftIntersection, false, false, false) }, 
            { 12, (rightIntersection, false, false, false) },
            { 13, (verticalTopRightCorner, false, false, false) },
            { 14, (smallIntersection, false, false, false) },
            { 15, (bottomLeftOuterCorner, false, false, false) },
            { 16, (bottomRightOuterCorner, false, false, false) },
            { 17, (topLeftOuterCorner, false, false, false) },
            { 18, (topRightOuterCorner, false, false, false) },
            { 19, (wallBorderTile, false, false, false) },
            { 20, (wallBorderTile_one, false, false, false) },
            { 21, (topLeftInnerCorner, false, false, false) },
            { 22, (topRightInnerCorner, false, false, false) },
            { 23, (verticalDoorTop, false, false, false) },
            { 24, (verticalDoorMiddle, false, false, false) },
            { 25, (horizontalBottom, false, false, false) },
            { 26, (horizontalTop, false, false, false) },
            { 27, (verticalLeft, false, false, false) },
            { 28, (verticalRight, false, false, false) },
            { 29, (leftCurveAfterDoorBottom, false, false, false) },
            { 30, (rightCurveAfterDoorBottom, false, false, false) },
            { 31, (wallTile_one, false, false, false) },
            { 32, (wallTile_two, false, false, false) },
            { 33, (wallTile_three, false, false, false) },
            { 34, (wallTile_four, false, false, false) },
            { 36, (topIntersection, false, false, false) },
            { 37, (bottomIntersection, false, false, false) },
            { 38, (gate, false, false, false) },
            { 39, (blankTile, false, false, false) }
        };

        // Must run after tileDefinitions is filled and before anything reads grid, since the
        // player and ghost start positions below come from grid cells.
        SetupGrid(layout);


        // Column 14, row 18; SetupGrid built that cell at (896, 1152) with 64 px tiles.
        player.SetPosition(grid[14, 18].GetPosition());

        activeGhosts = new List<Ghost>();
        // One evading texture is shared by all four ghosts' Evading states.
        Texture2D evadingSprite = Content.Load<Texture2D>("blue_ghost");
        
        // Blinky
        blinkySprite = Content.Load<Texture2D>("blinky");
        blinky = new Ghost(blinkySprite, tileSize, grid[25, 25].GetPosition(), player, grid);
        // Each ghost gets its own three-state machine. Later code switches by index: 0 here and
        // when evading ends, 1 on a big pellet, 2 when eaten.
        blinky.SetFSM(new FSM(new Chasing(), new Evading(evadingSprite), new Eaten()));
        blinky.SwitchState(0);

        // Pinky
        pinkySprite = Content.Load<Texture2D>("pinky");
        pinky = new Ghost(pinkySprite, tileSize, grid[3, 3].GetPosition(), player, grid);
        // Pinky and Clyde start in ChasingCutoff while Blinky and Inky start in Chasing; Update's
        // damage check accepts both types.
        pinky.SetFSM(new FSM(new ChasingCutoff(), new Evading(evadingSprite), new Eaten()));
        pinky.SwitchState(0);

        // Inky
        inkySprite = Content.Load<Texture2D>("inky");
        inky = new Ghost(inkySprite, tileSize, grid[4, 27].GetPosition(), player, grid);
        inky.SetFSM(new FSM(new Chasing(), new Evading(evadingSprite), new Eaten()));
        inky.SwitchState(0);

        // Clyde
        clydeSprite = Content.Load<Texture2D>("clyde");
        clyde = new Ghost(clydeSprite, tileSize, grid[26, 4].GetPosition(), player, grid);
        clyde.SetFSM(new FSM(new ChasingCutoff(), new Evading(evadingSprite), new Eaten()));
        clyde.SwitchState(0);

        // List order is the order ghosts act, move and collide each frame.
        activeGhosts.Add(blinky);
        activeGhosts.Add(pinky);
        activeGhosts.Add(inky);
        activeGhosts.Add(clyde);
    }

    protected override void Update(GameTime gameTime)
    {
        // Escape or the gamepad Back button quits from any screen.
        if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape))
            Exit();

        KeyboardState kstate = Keyboard.GetState();
        GamePadState gstate = GamePad.GetState(PlayerIndex.One);

        // Only Enter leaves the instructions screen, and the start sound plays on that frame.
        if (gameStateMachine.GetState().GetType() == typeof(Instructions))
        {
            if (kstate.IsKeyDown(Keys.Enter))
            {
                gameStateMachine.SwitchState(1);
                startSound.Play();
            }
        }
        else if (gameStateMachine.GetState().GetType() == typeof(Gameplay))
        {
            bool gameOver = false;

            if (!gameOver)
            {
                foreach (var ghost in activeGhosts)
                {
                    // Ghost speed is set to 3.5 px per update on every gameplay frame, before any
                    // ghost state acts.
                    ghost.SetSpeed(3.5f);
                }
            }

            // Update Player with input
            if (kstate.IsKeyDown(Keys.A) || gstate.IsButtonDown(Buttons.LeftThumbstickLeft))
                desiredDir = new Vector2(-1, 0);
            else if (kstate.IsKeyDown(Keys.D) || gstate.IsButtonDown(Buttons.LeftThumbstickRight))
                desiredDir = new Vector2(1, 0);
            else if (kstate.IsKeyDown(Keys.W) || gstate.IsButtonDown(Buttons.LeftThumbstickUp))
                desiredDir = new Vector2(0, -1);
            else if (kstate.IsKeyDown(Keys.S) || gstate.IsButtonDown(Buttons.LeftThumbstickDown))
                desiredDir = new Vector2(0, 1);

            // A, D, W and S are tested in that order, so with several keys held the first match
            // wins. The centre adds half the bounds to the top-left position.
            Vector2 playerCenter = player.GetPosition() + new Vector2(player.GetBounds().Width / 2f, player.GetBounds().Height / 2f);
            // Integer division of the centre by tileSize gives the tile: a centre at (928, 1184)
            // falls in tile (14, 18).
            int currentTileX = (int)(playerCenter.X / tileSize);
            int currentTileY = (int)(playerCenter.Y / tileSize);

            playerTilePos = new Vector2(currentTileX, currentTileY);
            player.SetTilePos(playerTilePos);

            // Pellets are eaten from the tile under the centre before the move, so a pellet counts
            // as soon as the centre crosses into its cell.
            UpdateScoreAndTiles(currentTileX, currentTileY);
            // Pixel centre of the current tile, used both to decide when a turn may be taken and
            // as the snap target when blocked.
            Vector2 tileCenter = new Vector2(currentTileX * tileSize + tileSize / 2, currentTileY * tileSize + tileSize / 2);
            float distanceToTileCenter = Vector2.Distance(player.GetPosition() + new Vector2(player.GetBounds().Width / 2f, player.GetBounds().Height / 2f), tileCenter);

            // A reversal is allowed anywhere, even between tile centres, because the way back is
            // the path just travelled.
            if (desiredDir != Vector2.Zero && desiredDir == -player.GetVelocity())
            {
                player.SetVelocity(desiredDir);
                UpdateSpriteForDirection(desiredDir);
                player.SetCurrentDir(desiredDir);
            }
            else if (distanceToTileCenter < 2.0f)
            {
                // Within 2 px of the centre a turn is tried by looking one tile along desiredDir.
                // Before any input desiredDir is zero, so this tests the current tile and, if it
                // is walkable, leaves the player still.
                Vector2 nextTilePos = playerTilePos + desiredDir;

                if (IsTileWalkable((int)nextTilePos.X, (int)nextTilePos.Y))
                {
                    player.SetVelocity(desiredDir);
                    UpdateSpriteForDirection(desiredDir);
                    player.SetCurrentDir(desiredDir);
                }
                else
                {
                    // If the turn is blocked, the player keeps its velocity unless the tile ahead
                    // in that direction is also blocked; then it stops and is centred on its tile.
                    Vector2 currentMoveTile = playerTilePos + player.GetVelocity();
                    if (!IsTileWalkable((int)currentMoveTile.X, (int)currentMoveTile.Y))
                    {
                        player.SetVelocity(Vector2.Zero);
                        SnapToTileCenter(tileCenter);
                    }
                }
            }
            else
            {
                // Between centres no turn is taken, but the player still stops and snaps when the
                // tile ahead along its velocity is not walkable.
                Vector2 currentMoveTile = playerTilePos + player.GetVelocity();
                if (!IsTileWalkable((int)currentMoveTile.X, (int)currentMoveTile.Y))
                {
                    player.SetVelocity(Vector2.Zero);
                    SnapToTileCenter(tileCenter);
                }
            }

            // Velocity is a unit direction or zero and speed is pixels per update, so this moves 4
            // px per frame at the speed set in LoadContent.
            player.SetPosition(player.GetPosition() + player.GetVelocity() * player.GetSpeed());
            // Teleport is checked after the move so the new position is what triggers a wrap.
            HandlePlayerTeleport();


            foreach (var ghost in activeGhosts)
            {
                // The ghost's current state acts first, then the ghost moves by velocity times
                // speed and wraps through the tunnel like the player.
                ghost.PerformStateAction();
                ghost.SetPosition(ghost.GetPosition() + ghost.GetVelocity() * ghost.GetSpeed());
                HandleGhostTeleport(ghost);

                Vector2 ghostCenter = ghost.GetPosition() + new Vector2(ghost.GetBounds().Width / 2, ghost.GetBounds().Height / 2);
                // An evading ghost is eaten on any bounds overlap, with no cooldown or distance
                // test.
                if (ghost.GetFSM().GetState().GetType() == typeof(Evading))
                {
                    if (player.GetBounds().Intersects(ghost.GetBounds()))
                    {
                        eatGhostSound.Play();
                        ghost.SwitchState(2); // Ghost is eaten
                    }
                }
                else if (ghost.GetFSM().GetState().GetType() == typeof(Chasing) || ghost.GetFSM().GetState().GetType() == typeof(ChasingCutoff))
                {
                    // A chasing ghost only hurts when the bounds overlap, damage is enabled and
                    // the two centres are under 15 px apart, so a glancing overlap costs nothing.
                    // playerCenter was computed before the player moved this frame.
                    if (ghost.GetBounds().Intersects(player.GetBounds()) && canDamage && Vector2.Distance(playerCenter, ghostCenter) < 15f)
                    {
                        player.RemoveLife();
                        // Handle player losing a life
                        canDamage = false;
                        runLifeCooldown = true;
                    }
                }
            }
            // At 60 updates per second, about 16.7 ms each, the 1500 ms grace lasts about 90
            // frames. The timer goes back to 0 so the next hit starts a fresh period.
            if (runLifeCooldown)
            {
                lifeCooldownTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                if (lifeCooldownTimer >= 1500)
                {
                    canDamage = true;
                    runLifeCooldown = false;
                    lifeCooldownTimer = 0;
                }
            }

            if (ghostsEvading)
            {
                evadeTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                // Ghosts flee for 10000 ms of game time counted from the last big pellet eaten.
                // After that every ghost, including eaten ones, returns to state 0.
                if (evadeTimer >= 10000)
                {
                    evadeTimer = 0;
                    ghostsEvading = false;
                    foreach (var ghost in activeGhosts)
                    {
                        ghost.SwitchState(0);
                    }
                }
            }

            // Draw runs after Update, so the death screen already shows in this same frame.
            if (player.GetLives() == 0)
            {
                gameStateMachine.SwitchState(2);
            }
        }
        else if (gameStateMachine.GetState().GetType() == typeof(Death))
        {
            // On the death screen the grid and player references are dropped on every frame.
            // Draw's death branch uses neither, and the only input handled here is the quit check
            // at the top.
            grid = null;
            player = null;
        }
        

        base.Update(gameTime);
    }

    protected override void Draw(GameTime gameTime)
    {
        // Each frame starts from black, and all drawing goes through one SpriteBatch Begin/End
        // pair.
        GraphicsDevice.Clear(Color.Black);
        _spriteBatch.Begin();

        if (gameStateMachine.GetState().GetType() == typeof(Instructions))
        {
            // Positions are offsets from the back buffer centre (896, 960). The logo is drawn at
            // twice its size, with its left edge at 896 minus (logo width minus 40).
            _spriteBatch.Draw(gameLogo, new Rectangle(_graphics.PreferredBackBufferWidth / 2 - (gameLogo.Width - 40), _graphics.PreferredBackBufferHeight / 2 - 650, gameLogo.Width * 2, gameLogo.Height * 2), Color.White);

            // Player and ghost previews are 128 px squares with their top at 960 - 256 = 704. The
            // player sits at x = 832, Blinky at 990 and Pinky at 674.
            _spriteBatch.Draw(playerSpriteRight, new Rectangle(new Point((_graphics.PreferredBackBufferWidth / 2) - tileSize, _graphics.PreferredBackBufferHeight/2 - tileSize*4), new Point(tileSize*2, tileSize*2)), Color.White);

            _spriteBatch.Draw(blinkySprite, new Rectangle(new Point((_graphics.PreferredBackBufferWidth / 2) + tileSize + 30, _graphics.PreferredBackBufferHeight/2 - tileSize*4), new Point(tileSize*2, tileSize*2)), Color.White);

            _spriteBatch.Draw(pinkySprite, new Rectangle(new Point((_graphics.PreferredBackBufferWidth / 2) - tileSize*3 - 30, _graphics.PreferredBackBufferHeight/2 - tileSize*4), new Point(tileSize*2, tileSize*2)), Color.White);
            
            // Text x offsets are fixed pixel amounts, so how centred each line looks depends on
            // the font's measured width.
            _spriteBatch.DrawString(font, "Use WASD or left joystick to move.", new Vector2(_graphics.PreferredBackBufferWidth / 2 - 545, _graphics.PreferredBackBufferHeight / 2), Color.Yellow);
            _spriteBatch.DrawString(font, "Avoid the ghosts and eat all the pellets to win.", new Vector2(_graphics.PreferredBackBufferWidth / 2 - 720, _graphics.PreferredBackBufferHeight / 2 + 100), Color.Yellow);
            _spriteBatch.DrawString(font, "Press enter to start the game.", new Vector2(_graphics.PreferredBackBufferWidth / 2 - 480, _graphics.PreferredBackBufferHeight / 2 + 300), Color.Red);
        }
        else if (gameStateMachine.GetState().GetType() == typeof(Gameplay))
        {
            // Tiles are drawn column by column within each row and cover every cell, so the
            // sprites drawn afterwards land on top of the maze.
            for (int y = 0; y < grid.GetLength(1); y++)
            {
                for (int x = 0; x < grid.GetLength(0); x++)
                {
                    Tile currentTile = grid[x, y];
                    _spriteBatch.Draw(currentTile.GetTexture(), currentTile.GetBounds(), Color.White);
                }
            }
            // Draw the ghost and then the player
            _spriteBatch.Draw(blinky.GetSprite(), blinky.GetBounds(), Color.White);
            _spriteBatch.Draw(pinky.GetSprite(), pinky.GetBounds(), Color.White);
            _spriteBatch.Draw(inky.GetSprite(), inky.GetBounds(), Color.White);
            _spriteBatch.Draw(clyde.GetSprite(), clyde.GetBounds(), Color.White);
            _spriteBatch.Draw(player.GetSprite(), player.GetBounds(), Color.White);

            // Score is drawn at x = 896 - 140 = 756 and the Lives label at 896 - 800 = 96, both 15
            // px from the top.
            _spriteBatch.DrawString(font, $"Score: {player.GetScore()}", new Vector2(_graphics.PreferredBackBufferWidth / 2 - 140, 15), Color.White);
            _spriteBatch.DrawString(font, "Lives:", new Vector2(_graphics.PreferredBackBufferWidth / 2 - (tileSize*12.5f), 15), Color.White);

            // Render Lives
            float lifePosX = _graphics.PreferredBackBufferWidth / 2 - tileSize*9.375f;
            // Life icons start at 896 - 600 = 296 and step by one tile, so three lives put icons
            // at 296, 360 and 424.
            for (int i = 0; i < player.GetLives(); i++)
            {
                _spriteBatch.Draw(playerSpriteRight, new Rectangle((int)lifePosX, 35, tileSize, tileSize), Color.White);
                lifePosX += tileSize;
            }
        }
        else if (gameStateMachine.GetState().GetType() == typeof(Death))
        {
            // The death screen is text only; Escape, checked in Update, is the way out.
            _spriteBatch.DrawString(font, "You Died!", new Vector2(_graphics.PreferredBackBufferWidth / 2 - 170, _graphics.PreferredBackBufferHeight / 2 - 100), Color.Yellow);
            _spriteBatch.DrawString(font, "Press esc", new Vector2(_graphics.PreferredBackBufferWidth / 2 - 170, _graphics.PreferredBackBufferHeight / 2 + 100), Color.Red);
        }

        _spriteBatch.End();
        base.Draw(gameTime);
    }

    /// <summary>
    /// Places the top-left so the player's centre lands on the given tile centre: a sprite with 64
    /// px bounds centred on (928, 1184) is put at (896, 1152).
    /// </summary>
    private void SnapToTileCenter(Vector2 tileCenter)
    {
        player.SetPosition(new Vector2(tileCenter.X - player.GetBounds().Width / 2f, 
                                        tileCenter.Y - player.GetBounds().Height / 2f));
    }

    /// <summary>
    /// Builds one Tile per layout cell, in the same [x, y] order as layout, placed at (x *
    /// tileSize, y * tileSize) with a tileSize square as bounds. For example, cell (27, 16) gets
    /// position (1728, 1024).
    /// </summary>
    private void SetupGrid(int[,] layout)
    {
        int width = layout.GetLength(0);
        int height = layout.GetLength(1);
        grid = new Tile[width, height];

        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                int index = layout[x, y];
                // Throws KeyNotFoundException for a code without a definition.
                var def = tileDefinitions[index];

                Vector2 pos = new Vector2(x * tileSize, y * tileSize);
                Rectangle bounds = new Rectangle((int)pos.X, (int)pos.Y, tileSize, tileSize);
                grid[x, y] = new Tile(def.texture, def.walkable, def.smallPellet, def.bigPellet, pos, bounds);
            }
        }
    }

    /// <summary>
    /// Cells outside the grid count as walls, so looking one tile past an edge returns false
    /// instead of indexing out of range.
    /// </summary>
    private bool IsTileWalkable(int x, int y)
    {
        if (x < 0 || y < 0 || x >= grid.GetLength(0) || y >= grid.GetLength(1))
            return false;

        return grid[x, y].IsWalkable();
    }

    /// <summary>
    /// Only the four unit directions change the sprite; zero or any other vector leaves the current
    /// one.
    /// </summary>
    private void UpdateSpriteForDirection(Vector2 dir)
    {
        if (dir == new Vector2(1, 0))
            player.SetSprite(playerSpriteRight);
        else if (dir == new Vector2(-1, 0))
            player.SetSprite(playerSpriteLeft);
        else if (dir == new Vector2(0, -1))
            player.SetSprite(playerSpriteUp);
        else if (dir == new Vector2(0, 1))
            player.SetSprite(playerSpriteDown);
    }

    private void HandlePlayerTeleport()
    {
        // Left teleporter
        if (player.GetBounds().Intersects(grid[0, 16].GetBounds()) && player.CanTeleport())
        {
            // Row 16 is the tunnel, and touching column 0 moves the player to column 27. The flag
            // is cleared first so the arrival cell, itself a teleporter, does not send the player
            // straight back on the next frame.
            player.SetCanTP(false);
            player.SetPosition(grid[27, 16].GetPosition()); // Right edge
        }

        // Right teleporter
        else if (player.GetBounds().Intersects(grid[27, 16].GetBounds()) && player.CanTeleport())
        {
            // Mirror of the left case: touching column 27 moves the player to column 0 with the
            // flag cleared.
            player.SetCanTP(false);
            player.SetPosition(grid[0, 16].GetPosition()); // Left edge
        }

        // Re-enable teleport only after moving fully past the teleport tile
        if (player.GetBounds().Intersects(grid[26, 16].GetBounds()) && !player.GetBounds().Intersects(grid[27, 16].GetBounds()))
        {
            // Set again once the player overlaps column 26 but not 27, which means it has walked
            // inward off the right arrival cell; column 1 plays the same role on the left.
            player.SetCanTP(true);
        }
        else if (player.GetBounds().Intersects(grid[1, 16].GetBounds()) && !player.GetBounds().Intersects(grid[0, 16].GetBounds()))
        {
            player.SetCanTP(true);
        }
    }

    /// <summary>
    /// Same tunnel rule as HandlePlayerTeleport, using the ghost's own CanTeleport flag so each
    /// ghost wraps independently of the player and of the other ghosts.
    /// </summary>
    private void HandleGhostTeleport(Ghost ghost)
    {
        // Left teleporter
        if (ghost.GetBounds().Intersects(grid[0, 16].GetBounds()) && ghost.CanTeleport())
        {
            ghost.SetCanTP(false);
            ghost.SetPosition(grid[27, 16].GetPosition()); // Right edge
        }

        // Right teleporter
        else if (ghost.GetBounds().Intersects(grid[27, 16].GetBounds()) && ghost.CanTeleport())
        {
            ghost.SetCanTP(false);
            ghost.SetPosition(grid[0, 16].GetPosition()); // Left edge
        }

        // Re-enable teleport only after moving fully past the teleport tile
        if (ghost.GetBounds().Intersects(grid[26, 16].GetBounds()) && !ghost.GetBounds().Intersects(grid[27, 16].GetBounds()))
        {
            ghost.SetCanTP(true);
        }
        else if (ghost.GetBounds().Intersects(grid[1, 16].GetBounds()) && !ghost.GetBounds().Intersects(grid[0, 16].GetBounds()))
        {
            ghost.SetCanTP(true);
        }
    }
    /// <summary>
    /// Only the tile under the player's centre is checked. An eaten tile is replaced with a new
    /// Tile built from code 0, so it stays walkable, shows the blank texture and cannot be eaten
    /// twice.
    /// </summary>
    private void UpdateScoreAndTiles(int tileX, int tileY)
    {
        if (grid[tileX, tileY].IsSmallPellet())
        {
            // Successive small pellets alternate sounds: the first plays chompA, the second
            // chompB, the third chompA again.
            if (chompToggle)
            {
                chompToggle = !chompToggle;
                chompA.Play();
            }
            else if (!chompToggle)
            {
                chompToggle = !chompToggle;
                chompB.Play();
            }
            // Small pellets are worth 10 points, so eating three adds 30.
            player.AppendScore(10);
            var blankDef = tileDefinitions[0];
            Vector2 newPos = new Vector2(tileX * tileSize, tileY * tileSize);
            Rectangle newBounds = new Rectangle((int)newPos.X, (int)newPos.Y, tileSize, tileSize);
            grid[tileX, tileY] = new Tile(blankDef.texture,
                                            blankDef.walkable, 
                                            blankDef.smallPellet, 
                                            blankDef.bigPellet, 
                                            newPos, 
                                            newBounds);
            
        }
        else if (grid[tileX, tileY].IsBigPellet())
        {
            // A big pellet is worth 50 and, unlike a small one, also starts the evading period
            // below.
            player.AppendScore(50);
            var blankDef = tileDefinitions[0];
            Vector2 newPos = new Vector2(tileX * tileSize, tileY * tileSize);
            Rectangle newBounds = new Rectangle((int)newPos.X, (int)newPos.Y, tileSize, tileSize);
            grid[tileX, tileY] = new Tile(blankDef.texture,
                                            blankDef.walkable, 
                                            blankDef.smallPellet, 
                                            blankDef.bigPellet, 
                                            newPos, 
                                            newBounds);
            // The siren plays once for each big pellet eaten.
            sirenSound.Play();
            foreach (var ghost in activeGhosts)
            {
                // Every ghost is put into the evading state, eaten ones included, and
                // ghostsEvading starts the timer that Update counts up, from zero again on each
                // big pellet.
                ghost.SwitchState(1);
            }
            evadeTimer = 0;
            ghostsEvading = true;
        }
    }
}
