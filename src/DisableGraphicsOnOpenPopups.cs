/*
 * Shows or hides one renderer on this object when the popup graphics event fires, and hides it for
 * good on a dedicated server. Start subscribes to the event first, then caches the one renderer
 * that ElementType selects, so the handler only works after Start has run. BACKGROUND_BLUR behaves
 * as the inverse of the other kinds: it is shown when the others are hidden.
 */
using UnityEngine;

public class DisableGraphicsOnOpenPopups : MonoBehaviour {
	public enum ElementTypes {
		MESH_RENDERER,
		SKINNED_MESH_RENDERER,
		SPRITE_RENDERER,
		BACKGROUND_BLUR
	}
	public ElementTypes ElementType;
	MeshRenderer meshRenderer;
	SkinnedMeshRenderer skinnedMeshRenderer;
	SpriteRenderer spriteRenderer;

	void Start () {
		Actions.NeedToDisableGraphicsElements_Action += OnNeedToDisableGraphicsElements;
		// BACKGROUND_BLUR also caches a SpriteRenderer, so only that one field is set and the
		// other renderer fields stay null.
		switch (ElementType) {
		case ElementTypes.MESH_RENDERER:
			meshRenderer = gameObject.GetComponent<MeshRenderer> ();
			break;
		case ElementTypes.SKINNED_MESH_RENDERER:
			skinnedMeshRenderer = gameObject.GetComponent<SkinnedMeshRenderer> ();
			break;
		case ElementTypes.SPRITE_RENDERER:
			spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
			break;
		case ElementTypes.BACKGROUND_BLUR:
			spriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
			break;
		}

		// The blur is left as it is here; only normal renderers are switched off on a dedicated
		// server.
		if (GameSettings.ServerType == GameSettings.ServerTypes.DEDICATED_SERVER) {
			switch (ElementType) {
			case ElementTypes.MESH_RENDERER:
				meshRenderer.enabled = false;
				break;
			case ElementTypes.SKINNED_MESH_RENDERER:
				skinnedMeshRenderer.enabled = false;
				break;
			case ElementTypes.SPRITE_RENDERER:
				spriteRenderer.enabled = false;
				break;
			case ElementTypes.BACKGROUND_BLUR:
				break;
			}
		}
	}

	void OnDestroy () {
		// Unsubscribing stops the event from calling into a destroyed component.
		Actions.NeedToDisableGraphicsElements_Action -= OnNeedToDisableGraphicsElements;
	}

	/// <summary>
	/// With false, normal renderers are hidden and the blur sprite is shown; with true, normal
	/// renderers come back (except on a dedicated server) and the blur is hidden.
	/// </summary>
	void OnNeedToDisableGraphicsElements (bool enable) {
		if (enable == false) {
			switch (ElementType) {
			case ElementTypes.MESH_RENDERER:
				meshRenderer.enabled = false;
				break;
			case ElementTypes.SKINNED_MESH_RENDERER:
				skinnedMeshRenderer.enabled = false;
				break;
			case ElementTypes.SPRITE_RENDERER:
				spriteRenderer.enabled = false;
				break;
			case ElementTypes.BACKGROUND_BLUR:
				spriteRenderer.enabled = true;
				break;
			}
		} else {
			switch (ElementType) {
			case ElementTypes.MESH_RENDERER:
				if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER) {
					meshRenderer.enabled = true;
				}
				break;
			case ElementTypes.SKINNED_MESH_RENDERER:
				if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER) {
					skinnedMeshRenderer.enabled = true;
				}
				break;
			case ElementTypes.SPRITE_RENDERER:
				if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER) {
					spriteRenderer.enabled = true;
				}
				break;
			case ElementTypes.BACKGROUND_BLUR:
				spriteRenderer.enabled = false;
				break;
			}
		}
	}
}
