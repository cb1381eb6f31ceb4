namespace Mod.CandyEvent
{
    /// <summary>
    /// The gift event: a gift of gold that opens again once its cool-down has run out.
    /// </summary>
    public class CandyGift
    {
        public const int COOL_DOWN = 1800;
        /// <summary>Frames left until the next gift; -1 while one is ready.</summary>
        public static long timeGift = -1;

        public static void update()
        {
            if (timeGift > 0 && --timeGift == 0)
                timeGift = -1;
        }

        /// <summary>Opens the gift and returns the gold it holds.</summary>
        public static int openGift()
        {
            timeGift = COOL_DOWN;
            return 50 + GameCanvas.gameTick % 6 * 10;
        }
    }
}
