namespace General
{
    /// <summary>
    /// Who shot an arrow, which decides how it looks; 0 is a monster's plain bow.
    /// </summary>
    public class AORIGIN
    {
        public const int ARROW_MONSTER_BOW_POWERFUL = 1;
        public const int ARROW_SEA_BOSS_CATCH_MY = 2;
        public const int ARROW_SUMO_BOOM = 3;
    }
}
