/// <summary>
/// Builds a fixed table of badge level rows when the singleton is constructed, then looks rows up
/// by quality and level. Each of the three qualities has 50 levels. Every row uses the same stuff
/// id, takes its stuffnum from that quality's array, and has a rate equal to its level.
/// </summary>
public class Data_BadgeLevel : Singleton<Data_BadgeLevel>
{
	public BadgeLevel[] data;

	private const int StuffId = 401001;

	private static readonly int[][] stuffNums = new int[][]
	{
		new int[]
		{
			0, 2, 4, 6, 8, 10, 12, 14, 16, 18,
			20, 30, 40, 50, 60, 70, 80, 90, 100, 110,
			120, 140, 160, 180, 200, 220, 240, 260, 280, 300,
			320, 360, 400, 440, 480, 520, 560, 600, 640, 680,
			720, 800, 880, 960, 1040, 1120, 1200, 1280, 1360, 1440
		},
		new int[]
		{
			0, 4, 8, 12, 16, 20, 24, 28, 32, 36,
			40, 60, 80, 100, 120, 140, 160, 180, 200, 220,
			240, 280, 320, 360, 400, 440, 480, 520, 560, 600,
			640, 720, 800, 880, 960, 1040, 1120, 1200, 1280, 1360,
			1440, 1600, 1760, 1920, 2080, 2240, 2400, 2560, 2720, 2880
		},
		new int[]
		{
			0, 6, 12, 18, 24, 30, 36, 42, 48, 54,
			60, 90, 120, 150, 180, 210, 240, 270, 300, 330,
			360, 420, 480, 540, 600, 660, 720, 780, 840, 900,
			960, 1080, 1200, 1320, 1440, 1560, 1680, 1800, 1920, 2040,
			2160, 2400, 2640, 2880, 3120, 3360, 3600, 3840, 4080, 4320
		}
	};

	public Data_BadgeLevel()
	{
		Init();
	}
	/// <summary>
	/// Scans linearly, skipping null slots, and returns the first match or null; for example,
	/// Get(2, 3) returns the row whose stuffnum is 8.
	/// </summary>
	public BadgeLevel Get(int quality, int level)
	{
		for (int i = 0; i < data.Length; i++)
		{
			if (data[i] != null && data[i].level == level && data[i].quality == quality)
			{
				return data[i];
			}
		}
		return null;
	}

	private void Init()
	{
		// The capacity must cover every quality's level count. Here 150 of the 200 slots are
		// filled, and the last 50 stay null.
		data = new BadgeLevel[200];
		int index = 0;
		for (int quality = 1; quality <= stuffNums.Length; quality++)
		{
			int[] nums = stuffNums[quality - 1];
			for (int level = 1; level <= nums.Length; level++)
			{
				BadgeLevel badgeLevel = new BadgeLevel();
				badgeLevel.quality = quality;
				badgeLevel.level = level;
				badgeLevel.rate = level;
				badgeLevel.stuffid = StuffId;
				// Levels are 1-based, so level 1 reads index 0 and costs 0.
				badgeLevel.stuffnum = nums[level - 1];
				data[index++] = badgeLevel;
			}
		}
	}
}
