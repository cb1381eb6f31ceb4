/*
 * Returns the distance between two points, truncated to a whole number: (0,0) to (3,4) gives 5.
 */
using System;

public class Res
{
    public static int distance(int x1, int y1, int x2, int y2)
    {
        return (int)Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
    }
}
