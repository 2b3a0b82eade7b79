/*
 * Base for the mobile effect scripts: Awake caches the transform and any Renderer, so subclasses
 * that override Awake must call base.
 */
using UnityEngine;

public class SOmobileFX_Abstract : MonoBehaviour {

	private Transform _singleTransform;
	private Renderer _singleRenderer;
	
	public Transform singleTransform {get {return _singleTransform;} protected set{_singleTransform = value;}}
	public Renderer singleRenderer {get {return _singleRenderer;} protected set{_singleRenderer = value;}}

	// Use this for initialization
	public virtual void Awake() {

		singleTransform = transform;
		singleRenderer = GetComponent<Renderer>();
	}
}
