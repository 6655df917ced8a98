/// <summary>
/// Groups the identifier strings for five achievements and one leaderboard as compile-time
/// constants, so code can refer to each by a fixed name instead of repeating the raw string.
/// </summary>
public static class GPGSIds {
    public const string achievement_getting_there = "YOUR_ACHIEVEMENT_GETTING_THERE_ID";
    public const string achievement_youre_a_pro = "YOUR_ACHIEVEMENT_YOURE_A_PRO_ID";
    public const string achievement_just_starting_out = "YOUR_ACHIEVEMENT_JUST_STARTING_OUT_ID";
    public const string achievement_legend = "YOUR_ACHIEVEMENT_LEGEND_ID";
    public const string leaderboard_hurdle_ball = "YOUR_LEADERBOARD_HURDLE_BALL_ID";
    public const string achievement_half_way = "YOUR_ACHIEVEMENT_HALF_WAY_ID";
}
