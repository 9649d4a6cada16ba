/*
 * Passes the parent panel's clip rectangle to the materials of every child particle system so
 * their shaders can clip to it. Start caches the UIPanel on this object and the nearest UIRoot
 * above it. Each FixedUpdate rebuilds the four clip edges and writes them as _MinX, _MaxX, _MinY
 * and _MaxY. Nothing is written while no UIRoot was found.
 */
using UnityEngine;

public class NClipParticle : MonoBehaviour
{
    private UIPanel _panel;
    private UIRoot _uiroot;

    // Use this for initialization
    void Start()
    {
        _panel = GetComponent<UIPanel>();
        _uiroot = GetComponentInParent<UIRoot>();
    }

    void FixedUpdate()
    {
        if (_uiroot == null)
        {
            return;
        }

        var pars = GetComponentsInChildren<ParticleSystem>();
        foreach (var par in pars)
        {
            if (par != null)
            {
                Vector4 range = _panel.drawCallClipRange;
                if (par.renderer.sharedMaterial != null)
                {
                    //剪裁作用区域
                    var point1 = transform.TransformPoint(new Vector3(-range.z + range.x, 0)) - _uiroot.transform.position;
                    // Range x,y is the clip centre and z,w the half-size in panel space, so x=10,
                    // z=100 gives edges at -90 and 110. Edges are then made world positions
                    // relative to the UIRoot. sharedMaterial is written, so every renderer using
                    // that material gets the same values.
                    par.renderer.sharedMaterial.SetFloat("_MinX", point1.x);
                    var point2 = transform.TransformPoint(new Vector3(range.z + range.x, 0)) - _uiroot.transform.position;
                    par.renderer.sharedMaterial.SetFloat("_MaxX", point2.x);
                    var point3 = transform.TransformPoint(new Vector3(0, -range.w + range.y)) - _uiroot.transform.position;
                    par.renderer.sharedMaterial.SetFloat("_MinY", point3.y);
                    var point4 = transform.TransformPoint(new Vector3(0, range.w + range.y)) - _uiroot.transform.position;
                    par.renderer.sharedMaterial.SetFloat("_MaxY", point4.y);
                }
            }
        }
    }
}
