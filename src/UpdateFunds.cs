using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using SIS;

/// <summary>
/// Shows a currency balance and counts it toward the new value when a purchase succeeds or stored
/// data changes.
/// </summary>
public class UpdateFunds : MonoBehaviour
{
	//connect this to the text...
	public Text label;
	
	//currency name...
	public string currency;

	//current value...
	private int curValue;

	//lerp duration...
	public float duration = 2f;

	void OnEnable ()
	{
		// Added here and removed in OnDisable, so a disabled label gets no updates.
		IAPManager.purchaseSucceededEvent += UpdateValue;

		//listen for data updates...
		DBManager.updatedDataEvent += UpdateValue;

		// With no DBManager instance, the label and curValue keep their current values until an
		// update arrives.
		if (DBManager.GetInstance ()) {
			//show the current funds...
			int funds = DBManager.GetFunds (currency);
			label.text = funds.ToString ();
			curValue = funds;
		}
	}

	//remove self from events!
	void OnDisable ()
	{
		IAPManager.purchaseSucceededEvent -= UpdateValue;
		DBManager.updatedDataEvent -= UpdateValue;
	}

	//we apply the new funds value...
	private void UpdateValue ()
	{
		// Forwards to the string overload, which ignores its argument.
		UpdateValue(null);
	}

	//we apply the new funds value...
	private void UpdateValue (string s)
	{
		// Stopping by name matches the name-based start below; a new count starts from the value
		// shown so far.
		StopCoroutine ("CountTo");
		// StartCoroutine cannot run on an inactive object, so counting happens only while it is
		// active in the hierarchy.
		if (gameObject.activeInHierarchy)
			StartCoroutine ("CountTo", DBManager.GetFunds(currency));
	}

	//we are counting to an int value...
	private IEnumerator CountTo (int target)
	{
		int start = curValue;
		// With a duration of 0 or less the loop is skipped and the target shows at once.
		for (float timer = 0; timer < duration; timer += Time.deltaTime)
		{
			float progress = timer / duration;
			// The cast truncates. For example, with start 100, target 300 and duration 2, the
			// label shows 200 after 1 second.
			curValue = (int)Mathf.Lerp (start, target, progress);
			label.text = curValue + string.Empty;
			yield return null;
		}

		//finish here...
		curValue = target;
		// The loop ends before progress reaches 1, so the exact target is set here.
		label.text = curValue + string.Empty;
	}
}
