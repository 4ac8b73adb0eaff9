/// <summary>
/// The game's text and tables: bonus names and descriptions, the single-player goals, the
/// scenes, the bonus modes and the computer opponents. GameStart fills them once.
/// </summary>
public static class Illuminates {
	/// <summary>
	/// Indexed by bonus type 0..14; even types help the player, odd ones hinder. Index 15 is the
	/// fallback name and the help page's hint.
	/// </summary>
	public static string[] bonusNames = new string[16];
	public static string[] bonusIlluminates = new string[16];
	/// <summary>
	/// Goal score of single-player levels 0..9.
	/// </summary>
	public static int[] aimScore = new int[10];
	/// <summary>
	/// Scenes 1..3, indexed by scene − 1.
	/// </summary>
	public static string[] sceneIlluminates = new string[3];
	public static string[] bonusModeName = new string[2];
	public static string[] bonusModeIlluminate = new string[2];
	/// <summary>
	/// The computer opponents, indexed by AI level, which is also the photo index; level 0 is
	/// the strongest.
	/// </summary>
	public static string[] AINames = new string[3];
	public static int[] AIBalls = new int[3];
	public static string[] AIIlluminates = new string[3];
	
	public static void Init(){
		bonusNames = new string[] {
			"Big Ball", "Small Ball", "Big Pins", "Small Pins", "Light Pins", "Heavy Pins",
			"Steady Aim", "Shaky Aim", "Steady Power", "Jumpy Power", "Aiming Line", "Blocks",
			"Speed Pad", "Emery Strips", "Bomb Ball", "Bonus" };
		bonusIlluminates = new string[] {
			"Your ball grows bigger for this frame.",
			"Your opponent's ball shrinks for a frame.",
			"The pins grow bigger for this frame.",
			"The pins shrink for your opponent's frame.",
			"The pins get lighter for this frame.",
			"The pins get heavier for your opponent's frame.",
			"The aiming arrow sweeps more slowly.",
			"Your opponent's aiming arrow sweeps faster.",
			"The power meter sweeps more slowly.",
			"Your opponent's power meter sweeps faster.",
			"An aiming line shows where the ball will go.",
			"Two blocks stand in your opponent's lane.",
			"A speed pad on the lane speeds your ball into the pins.",
			"Emery strips on your opponent's lane shrink the ball.",
			"Your ball becomes a bomb that blasts the pins.",
			"Click an icon to see what its bonus does." };
		aimScore = new int[] { 60, 80, 100, 120, 140, 160, 180, 200, 220, 240 };
		sceneIlluminates = new string[] {
			"Farm: a lane in the country, with a dog",
			"Seaside: birds above, boats on the sea",
			"Outer space: a lane among the stars" };
		bonusModeName = new string[] { "Standard", "No Bonus" };
		bonusModeIlluminate = new string[] {
			"Bonus items appear on the lane: roll over them to collect them.",
			"No bonus items: plain bowling." };
		AINames = new string[] { "Champion", "Veteran", "Rookie" };
		AIBalls = new int[] { 13, 12, 11 };
		AIIlluminates = new string[] {
			"The champion rarely misses the pocket.",
			"The veteran throws steadily, with the odd miss.",
			"The rookie throws wide and weak now and then." };
	}
}
