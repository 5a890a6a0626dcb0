/*
 * Plays a one-shot shock wave: the mesh appears, grows to scale 6.2 while fading in, fades out
 * once the growth ends, then hides and resets.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class ShockWaveExplosion : MonoBehaviour 
{
	public bool isPlayingEffect=false;
	[SerializeField] MeshRenderer meshRenderer;
	[SerializeField] float durationScaleEffectIncrease;
	[SerializeField] float durationColorEffectIncrease;
	[SerializeField] float durationColorEffectDecrease;

	
	void Start()
	{
		//Get the MeshRenderer reference
		meshRenderer=GetComponent<MeshRenderer>();
	}
	
	[ ContextMenu("Start Effect") ]
	public void StartEffect()
	{
		// isPlayingEffect blocks a restart until 0.2 s after the reset, so overlapping calls are
		// ignored.
		if(!isPlayingEffect)
		{
			isPlayingEffect=true;
			meshRenderer.enabled=true;
			
			Tween scaleTween=transform.DOScale(6.2f,durationScaleEffectIncrease).SetEase(Ease.Linear);
			// A target alpha of 12 out of 255 is about 0.05, so the wave stays faint.
			Tween fadeInTween=meshRenderer.material.DOColor(new Color32(255,255,255,12),durationColorEffectIncrease);
			scaleTween.OnComplete(OnCompleteScaleShockWaveEffect);
		}
	}
	
	void OnCompleteScaleShockWaveEffect()
	{
		Tween fadeOutTween=meshRenderer.material.DOColor(new Color32(255,255,255,0),durationColorEffectDecrease);
		fadeOutTween.OnComplete(OnCompleteAlphaEffect);
	}
	
	void OnCompleteAlphaEffect()
	{
		meshRenderer.enabled=false;
		// Scale returns to 1 so the next run grows from the same start.
		transform.localScale=new Vector3(1,1,1);
		StartCoroutine(AllowPlayEffectAgain_Coroutine());
	}
	
	IEnumerator AllowPlayEffectAgain_Coroutine()
	{
		yield return new WaitForSeconds(0.2f);
		isPlayingEffect=false;
	}
}
