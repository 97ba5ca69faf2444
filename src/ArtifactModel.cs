/*
 * Keeps the player's owned artifacts, picks which artifact the next activation unlocks, and turns
 * the owned artifacts into attribute bonuses for each profession. Activation and level-up both
 * spend pieces from Currency, then run Calculate so the six cached BasicAtt values match the list
 * before events fire. ArtifactVo holds one artifact's current level row and its next level row
 * from Data_ArtifactLevel; a null next row marks the top level. ArtifactActivate proceeds only
 * while nextId is above zero, so GetNextId has to run again after the list grows.
 */
using System;
using System.Collections.Generic;

public class ArtifactModel : Singleton<ArtifactModel> {
	/// <summary>
	/// Id that the next activation will unlock, drawn at random from ids the player does not own; 0
	/// when none remain.
	/// </summary>
	public int nextId;
	public List<ArtifactVo> list = new List<ArtifactVo> ();
	/// <summary>
	/// Cached totals for each profession, null until Calculate first runs; ArtifactAtt reads them.
	/// </summary>
	private BasicAtt assassinAtt;
	private BasicAtt casterAtt;
	private BasicAtt guardAtt;
	private BasicAtt hunterAtt;
	private BasicAtt barbarianAtt;
	private BasicAtt knightAtt;

	public event EventType Event_DataChange;
	public event EventType<ArtifactVo> Event_OneDataChange;
	public event EventType Event_ValueChange;

	public ArtifactModel ()
	{
	}
			
	public void Init ()
	{
		GetNextId ();
	}

	/// <summary>
	/// Invokes the event only when it has subscribers, because an event with none is null.
	/// </summary>
	private void Dispatch (EventType handler)
	{
		if (handler != null) {
			handler ();
		}
	}

	private void Dispatch<T> (EventType<T> handler, T data)
	{
		if (handler != null) {
			handler (data);
		}
	}

	public int Lvs ()
	{
		int lvs = 0;
		foreach (ArtifactVo vo in list) {
			lvs += vo.level;
		}
		return lvs;
	}

	public void GetNextId ()
	{
		int[] ids;
		// While fewer than five artifacts are owned, the draw comes from bf_ids, afterwards from
		// the full ids list, and owned ids are always skipped. Example: 2 owned and a bf_ids of
		// four that includes those 2 leaves the other two, each at even odds.
		if (list.Count < 5) {
			ids = Data_Artifact.bf_ids;
		} else {
			ids = Data_Artifact.ids;
		}
		List<int> bfs = new List<int> ();
		foreach (int i in ids) {
			if (!CheckArtifact (i)) {
				bfs.Add (i);
			}
		}
		if (bfs.Count > 0) {
			int index = UnityEngine.Random.Range (0, bfs.Count);
			nextId = bfs [index];
		} else {
			nextId = 0;
		}
	}

	/// <summary>
	/// Replaces the list and rebuilds the cached totals; nextId is not drawn again here.
	/// </summary>
	public void SetList (List<ArtifactVo> list)
	{
		this.list = list;
		Calculate ();
	}

	/// <summary>
	/// Adds nothing and returns false when the id has no row for that level, which leaves attribute
	/// null, or when the id is already owned.
	/// </summary>
	public bool AddData (int id, int level)
	{
		ArtifactVo vo = new ArtifactVo (id);
		vo.SetLevel (level);
		if (vo.attribute != null && !CheckArtifact (vo.id)) {
			list.Add (vo);
			return true;
		}
		return false;
	}

	public ArtifactVo GetData (int id)
	{
		foreach (ArtifactVo vo in list) {
			if (vo.id == id) {
				return vo;
			}
		}
		return null;
	}

	public bool CheckArtifact (int id)
	{
		foreach (ArtifactVo vo in list) {
			if (vo.id == id) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The cost is keyed by the count the new artifact would bring: owning 3 looks up row 4. A
	/// missing row gives 0, which blocks activation.
	/// </summary>
	public int NextPieces ()
	{
		ArtifactActivate d = Singleton<Data_ArtifactActivate>.Instance.Get (list.Count + 1);
		if (d != null) {
			return d.stuffnum;
		}
		return 0;
	}

	public bool ArtifactActivate ()
	{
		// Needs a drawn id, fewer owned than ids holds, and a cost above zero. Pieces are spent
		// before AddData, and then the next id is drawn, totals are rebuilt and the game is saved.
		if (nextId > 0 && list.Count < Data_Artifact.ids.Length) {
			int p = NextPieces ();
			if (p > 0) {
				if (Currency.pieces < p) {
					MessageModel.Show ("神器水晶不足！");
					return false;
				}
				Currency.DecPieces (p);
				if (AddData (nextId, 1)) {
					GetNextId ();
					Calculate ();
					Dispatch (Event_DataChange);
					Singleton<SaveDataModel>.Instance.SaveNow ();
				}
				SoundBase.Instance.PlaySound (SoundBase.Instance.forge);
				return true;
			}
		}
		return false;
	}

	public void ArtifactLevelUp (ArtifactVo vo)
	{
		// LevelUp returns false and shows a message when pieces fall short, so nothing is
		// recalculated and no event fires.
		if (vo != null && vo.CheckUp () && vo.LevelUp ()) {
			Calculate ();
			Dispatch (Event_OneDataChange, vo);
			SoundBase.Instance.PlaySound (SoundBase.Instance.clickUp);
		}
	}

	/// <summary>
	/// Returns the cached totals, so callers see the state as of the last Calculate; any profession
	/// not listed gives null.
	/// </summary>
	public BasicAtt ArtifactAtt (HERO_PROF prof)
	{
		switch (prof) {
		case HERO_PROF.assassin:
			return assassinAtt;
		case HERO_PROF.caster:
			return casterAtt;
		case HERO_PROF.guard:
			return guardAtt;
		case HERO_PROF.hunter:
			return hunterAtt;
		case HERO_PROF.barbarian:
			return barbarianAtt;
		case HERO_PROF.knight:
			return knightAtt;
		}
		return null;
	}

	private void Calculate ()
	{
		assassinAtt = CalculateProf (HERO_PROF.assassin);
		casterAtt = CalculateProf (HERO_PROF.caster);
		guardAtt = CalculateProf (HERO_PROF.guard);
		hunterAtt = CalculateProf (HERO_PROF.hunter);
		barbarianAtt = CalculateProf (HERO_PROF.barbarian);
		knightAtt = CalculateProf (HERO_PROF.knight);
		Dispatch (Event_ValueChange);
	}

	/// <summary>
	/// When artifacts is given, totals that list instead of the owned one and leaves the cache
	/// untouched. Each artifact adds its shared fields through AddValue and then only the fields
	/// named for prof; for guard, a po_hp_lim_guard of 0.05 adds 0.05 to po_hp_lim.
	/// </summary>
	public BasicAtt CalculateProf (HERO_PROF prof, List<ArtifactVo> artifacts = null)
	{
		BasicAtt att = new BasicAtt ();
		foreach (ArtifactVo vo in artifacts ?? list) {
			if (vo.attribute != null) {
				att.AddValue (vo.attribute);
				switch (prof) {
				case HERO_PROF.assassin:
					att.po_patk += vo.attribute.po_patk_assassin;
					att.po_strength += vo.attribute.po_strength_assassin;
					att.increased += vo.attribute.increased_assassin;
					break;
				case HERO_PROF.caster:
					att.po_matk += vo.attribute.po_matk_caster;
					att.po_magic += vo.attribute.po_magic_caster;
					att.increased += vo.attribute.increased_caster;
					break;
				case HERO_PROF.guard:
					att.po_hp_lim += vo.attribute.po_hp_lim_guard;
					att.po_pdef += vo.attribute.po_pdef_guard;
					att.po_mdef += vo.attribute.po_mdef_guard;
					att.reduction += vo.attribute.reduction_guard;
					break;
				case HERO_PROF.hunter:
					att.po_hp_lim += vo.attribute.po_hp_lim_hunter;
					att.po_pdef += vo.attribute.po_pdef_hunter;
					att.po_mdef += vo.attribute.po_mdef_hunter;
					att.reduction += vo.attribute.reduction_hunter;
					break;
				case HERO_PROF.barbarian:
					att.po_patk += vo.attribute.po_patk_barbarian;
					att.po_strength += vo.attribute.po_strength_barbarian;
					att.p_recovery += vo.attribute.p_recovery_barbarian;
					break;
				case HERO_PROF.knight:
					att.po_matk += vo.attribute.po_matk_knight;
					att.po_magic += vo.attribute.po_magic_knight;
					att.m_recovery += vo.attribute.m_recovery_knight;
					break;
				}
			}
		}
		return att;
	}
}

public class ArtifactActivate
{
	public int index;
	public int stuffnum;
}

public class ArtifactBasic
{
	public int id;
	public string name;
}

public class ArtifactLevel: BasicAtt
{
	public int id;
	public int level;
	public int stuffnum;
	public float po_patk_assassin;
	public float po_strength_assassin;
	public float increased_assassin;
	public float po_patk_barbarian;
	public float po_strength_barbarian;
	public float p_recovery_barbarian;
	public float po_matk_caster;
	public float po_magic_caster;
	public float increased_caster;
	public float po_matk_knight;
	public float po_magic_knight;
	public float m_recovery_knight;
	public float po_hp_lim_guard;
	public float po_pdef_guard;
	public float po_mdef_guard;
	public float reduction_guard;
	public float po_hp_lim_hunter;
	public float po_pdef_hunter;
	public float po_mdef_hunter;
	public float reduction_hunter;
}

public class ArtifactVo
{
	public int id;
	public int level;
	public string name;
	public ArtifactLevel attribute;
	public ArtifactLevel nextAttr;

	public ArtifactVo (int id)
	{
		this.id = id;
		name = Singleton<Data_Artifact>.Instance.GetName (id);
	}

	/// <summary>
	/// A level with no table row is ignored, leaving level and both rows unchanged; nextAttr reads
	/// lv+1 and is null at the top level.
	/// </summary>
	public void SetLevel (int lv)
	{
		ArtifactLevel al = Singleton<Data_ArtifactLevel>.Instance.Get (id, lv);
		if (al != null) {
			attribute = al;
			level = lv;
			nextAttr = Singleton<Data_ArtifactLevel>.Instance.Get (id, lv + 1);
		}
	}

	public bool CheckUp ()
	{
		if (nextAttr != null) {
			return true;
		}
		return false;
	}

	public bool LevelUp ()
	{
		if (CheckUp ()) {
			// The price is the next row's stuffnum, and it is charged before the level moves up.
			if (Currency.pieces < nextAttr.stuffnum) {
				MessageModel.Show ("神器水晶不足！");
				return false;
			}
			Currency.DecPieces (nextAttr.stuffnum);
			SetLevel (level + 1);
			return true;
		}
		return false;
	}
}
