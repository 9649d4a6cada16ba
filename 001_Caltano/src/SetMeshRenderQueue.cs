/*
 * Sets this mesh's material render queue to the parent UIPanel's depth plus queueOffset, once at
 * Start.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
class SetMeshRenderQueue : MonoBehaviour {
   
   public int queueOffset = 500;
   void Start () 
   {
       MeshRenderer renderer = gameObject.GetComponent<MeshRenderer>();
       UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
       renderer.material.renderQueue = panel.depth + queueOffset;
   }
}
