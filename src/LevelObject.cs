/*
 * Holds the visuals and title text for one level entry, plus its Level.
 */
using UnityEngine;

public class LevelObject : MonoBehaviour
{
		public Renderer background;
    public GameObject transparent;
    public TextMesh title;

	  [HideInInspector]
		public Level level; 
}
