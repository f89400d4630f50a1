using UnityEngine;

public class UiInterface : MonoBehaviour
{
	// The frame whose input an interface has taken, so that no other interface acts on it again.
	private static int mProcessedFrame = -1;

	public virtual void Update()
	{
	}

	public static void MarkInputProcessed()
	{
		mProcessedFrame = Time.frameCount;
	}

	public static bool IsInputProcessed()
	{
		return mProcessedFrame == Time.frameCount;
	}
}
