using UnityEngine;

/// <summary>
/// One of GSSdk's ad sequences: the networks shown in turn, the failover for one that fails, and
/// whether the first show is skipped.
/// </summary>
[System.Serializable]
public class AdSequence {
	public AdNetwork[] adSequence;
	public AdNetwork failOver;
	public bool skipFirst;
	public int Count;
	private bool first = true;

	// True on the first read only, so skipFirst skips only the first show.
	public bool IsFirst {
		get {
			bool isFirst = first;
			first = false;
			return isFirst;
		}
	}
}
