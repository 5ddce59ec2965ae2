// Stand-in for the action library that the game uses (CAction and its family): timed actions kept
// as components on a holder object, stepped by Time.deltaTime and paused while the holder is
// inactive. Components placed in a scene do nothing until configured and run.
using UnityEngine;

public enum EaseType
{
	EASE_NORMAL,
	EASE_OUT
}

public class CAction : MonoBehaviour
{
	protected float mDuration;
	protected float mElapsed;
	protected bool mIsRunning;
	protected bool mDestroyHolderWhenDone;

	public float duration { get { return mDuration; } }

	protected static T createOn<T>(GameObject holder) where T : CAction
	{
		if(holder == null){
			holder = new GameObject("CAction");
			T lAction = holder.AddComponent<T>();
			lAction.mDestroyHolderWhenDone = true;
			return lAction;
		}
		return holder.AddComponent<T>();
	}

	public void runAction()
	{
		startAction();
		mIsRunning = true;
	}

	public void stopAction()
	{
		mIsRunning = false;
	}

	public virtual void startAction()
	{
		mElapsed = 0;
	}

	/// <summary>
	/// Moves the action on by dt and tells whether it has ended.
	/// </summary>
	public virtual bool stepAction(float dt)
	{
		mElapsed += dt;
		update(mDuration <= 0 ? 1 : Mathf.Clamp01(mElapsed / mDuration));
		return mElapsed >= mDuration;
	}

	/// <summary>
	/// Applies the action at t, from 0 at its start to 1 at its end.
	/// </summary>
	public virtual void update(float t)
	{
	}

	void Update()
	{
		if(mIsRunning && stepAction(Time.deltaTime)){
			mIsRunning = false;
			if(mDestroyHolderWhenDone){
				Destroy(gameObject);
			}
		}
	}
}

public class CMoveTo : CAction
{
	GameObject mTarget;
	Vector3 mStart;
	Vector3 mEnd;

	public static CMoveTo create(GameObject holder, GameObject target, Vector3 position, float duration)
	{
		CMoveTo lAction = createOn<CMoveTo>(holder);
		lAction.actionWith(target, position, duration);
		return lAction;
	}

	/// <summary>
	/// A move in x and y; the target keeps its z.
	/// </summary>
	public void actionWith(GameObject target, Vector2 position, float duration)
	{
		actionWith(target, new Vector3(position.x, position.y, target.transform.position.z), duration);
	}

	public void actionWith(GameObject target, Vector3 position, float duration)
	{
		mTarget = target;
		mEnd = position;
		mDuration = duration;
	}

	public override void startAction()
	{
		base.startAction();
		mStart = mTarget.transform.position;
	}

	public override void update(float t)
	{
		mTarget.transform.position = Vector3.Lerp(mStart, mEnd, t);
	}
}

public class CScaleTo : CAction
{
	GameObject mTarget;
	Vector3 mStart;
	Vector2 mEnd;

	public static CScaleTo create(GameObject holder, GameObject target, Vector2 scale, float duration)
	{
		CScaleTo lAction = createOn<CScaleTo>(holder);
		lAction.mTarget = target;
		lAction.mEnd = scale;
		lAction.mDuration = duration;
		return lAction;
	}

	public override void startAction()
	{
		base.startAction();
		mStart = mTarget.transform.localScale;
	}

	public override void update(float t)
	{
		mTarget.transform.localScale = Vector3.Lerp(mStart, new Vector3(mEnd.x, mEnd.y, mStart.z), t);
	}
}

public class CDelayTime : CAction
{
	public static CDelayTime create(GameObject holder, float duration)
	{
		CDelayTime lAction = createOn<CDelayTime>(holder);
		lAction.mDuration = duration;
		return lAction;
	}
}

public class CCallFunc : CAction
{
	public delegate void CallBack();
	CallBack mCallBack;

	public static CCallFunc create(GameObject holder, CallBack callBack)
	{
		return createCallAfterDelay(holder, callBack, 0);
	}

	public static CCallFunc createCallAfterDelay(GameObject holder, CallBack callBack, float delay)
	{
		CCallFunc lAction = createOn<CCallFunc>(holder);
		lAction.actionWithCallBack(callBack);
		lAction.mDuration = delay;
		return lAction;
	}

	public static CCallFunc createCallAfterDelay(CallBack callBack, float delay)
	{
		return createCallAfterDelay(null, callBack, delay);
	}

	public void actionWithCallBack(CallBack callBack)
	{
		mCallBack = callBack;
	}

	public override bool stepAction(float dt)
	{
		mElapsed += dt;
		if(mElapsed < mDuration){
			return false;
		}
		if(mCallBack != null){
			mCallBack();
		}
		return true;
	}
}

public class CSequence : CAction
{
	CAction[] mActions = new CAction[0];
	int mCurrent;

	public static CSequence create(GameObject holder, CAction[] actions)
	{
		CSequence lAction = createOn<CSequence>(holder);
		lAction.actionWithActions(actions);
		return lAction;
	}

	public static CSequence create(GameObject holder, CCArray actions)
	{
		return create(holder, actions.mActions);
	}

	public void actionWithActions(params CAction[] actions)
	{
		mActions = actions;
	}

	public override void startAction()
	{
		mCurrent = 0;
		if(mActions.Length > 0){
			mActions[0].startAction();
		}
	}

	public override bool stepAction(float dt)
	{
		while(mCurrent < mActions.Length){
			if(!mActions[mCurrent].stepAction(dt)){
				return false;
			}
			dt = 0;
			mCurrent++;
			if(mCurrent < mActions.Length){
				mActions[mCurrent].startAction();
			}
		}
		return true;
	}
}

public class CRepeat : CAction
{
	CAction mAction;
	int mTimes;
	int mDone;

	/// <summary>
	/// times -1 repeats for ever.
	/// </summary>
	public static CRepeat create(GameObject holder, CAction action, int times)
	{
		CRepeat lAction = createOn<CRepeat>(holder);
		lAction.mAction = action;
		lAction.mTimes = times;
		return lAction;
	}

	public override void startAction()
	{
		mDone = 0;
		mAction.startAction();
	}

	public override bool stepAction(float dt)
	{
		if(!mAction.stepAction(dt)){
			return false;
		}
		mDone++;
		if(mTimes >= 0 && mDone >= mTimes){
			return true;
		}
		mAction.startAction();
		return false;
	}
}

public class CEaseExponential : CAction
{
	CAction mAction;
	EaseType mEaseType;

	public void actionWithAction(CAction action, EaseType easeType)
	{
		mAction = action;
		mEaseType = easeType;
	}

	public override void startAction()
	{
		base.startAction();
		mAction.startAction();
		mDuration = mAction.duration;
	}

	public override void update(float t)
	{
		float lEased;
		if(mEaseType == EaseType.EASE_OUT){
			lEased = t >= 1 ? 1 : 1 - Mathf.Exp(-10 * t * 0.6931472f);
		}else{
			lEased = t <= 0 ? 0 : Mathf.Exp(10 * (t - 1) * 0.6931472f);
		}
		mAction.update(t >= 1 ? 1 : lEased);
	}
}

public class CChangeColorGUITexture : CAction
{
	GUITexture mTarget;
	Color mStart;
	Color mEnd;

	public void actionWith(GUITexture target, Color color, float duration)
	{
		mTarget = target;
		mEnd = color;
		mDuration = duration;
	}

	public override void startAction()
	{
		base.startAction();
		mStart = mTarget.color;
	}

	public override void update(float t)
	{
		mTarget.color = Color.Lerp(mStart, mEnd, t);
	}
}

public class CCArray
{
	internal CAction[] mActions;

	public static CCArray create(params CAction[] actions)
	{
		CCArray lArray = new CCArray();
		lArray.mActions = actions;
		return lArray;
	}
}

public static class CommonData
{
	public static void removeAllActionsFrom(GameObject holder)
	{
		foreach(CAction lAction in holder.GetComponents<CAction>()){
			lAction.stopAction();
			Object.Destroy(lAction);
		}
	}
}
