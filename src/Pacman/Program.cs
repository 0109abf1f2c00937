// Creates Game1, runs its loop until it exits, then disposes it.
using var game = new PacMan.Game1();
game.Run();
