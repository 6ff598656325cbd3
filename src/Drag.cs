/*
 * Moves a sprite with the mouse and runs a scripted bread-making sequence chosen by the dragged
 * object's name. OnMouseDown records the grab offset and start position, OnMouseDrag follows the
 * pointer and tests it against a target's renderer bounds, and OnMouseUp snaps the object back.
 * Dropping jug, FlourBowl, SaltBowl, YeastBowl or OilBowl into Bowl starts a pour tween whose
 * callbacks play effects and enable the next bowl's Animator and BoxCollider, chaining jug, flour,
 * salt, yeast, oil. Rolling over bread drives a 5-second squash ending in RollingPin, which brings
 * in the Mould; dropping Mould on bread ends in MouldComp.
 */
using System;
using UnityEngine;
using DG.Tweening;

[RequireComponent( typeof( BoxCollider ) )]
public class Drag : MonoBehaviour
{
    #region Delegate and Events

    /// <summary>
    /// Subscribers are notified in OnMouseDown, on each OnMouseDrag frame before the object moves,
    /// and in OnMouseUp after the snap back.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    #endregion

    /// <summary>
    /// Only its z is read, as the depth for ScreenToWorldPoint; it is not assigned in this class,
    /// so that depth stays 0.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Pointer-to-object distance at grab time, added back each drag frame so the object keeps its
    /// grip point instead of jumping to the cursor.
    /// </summary>
    private Vector3 offset;
  /// <summary>
  /// Position at grab time; OnMouseUp restores it, so a release that no drop consumed returns the
  /// object here.
  /// </summary>
  private Vector3 DefaultPosition;
    void OnMouseDown()
    {
      
          // Example: object at (1, 2, 0) and pointer at world (0.5, 1.5, 0) give offset (0.5, 0.5,
          // 0).
          offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint( new Vector3 ( Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
      Cursor.visible = false;
      DefaultPosition = gameObject.transform.position;

      // Fire ActionDown Event
      if( ActionDownEvent != null )
        ActionDownEvent();
    }

    void OnMouseDrag()
    {
       Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
       // The pointer's world position plus the grab offset; every name branch below tests this
       // point, not the object's own bounds.
       Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

      // Fire ActionMove Event
      if (ActionMoveEvent != null)
        ActionMoveEvent ();
     
            // The rolling pin moves only while the computed point lies strictly inside the bread
            // renderer's bounds; outside them it stays where it was.
            if (gameObject.transform.name == "Rolling") {
        if (curPosition.x > GameObject.Find("bread").transform.GetComponent<Renderer>().bounds.min.x) {
          if (curPosition.x < GameObject.Find("bread").transform.GetComponent<Renderer>().bounds.max.x) {
            if (curPosition.y > GameObject.Find("bread").transform.GetComponent<Renderer>().bounds.min.y) {
              if (curPosition.y < GameObject.Find("bread").transform.GetComponent<Renderer>().bounds.max.y) {
                // Clamps the pin to x 0 to 1 and y -4.2 to 0.35, e.g. a point at (1.3, 0.5) inside
                // the bread becomes (1, 0.35).
                curPosition.x = Mathf.Clamp(curPosition.x, 0,1);
                curPosition.y = Mathf.Clamp (curPosition.y, -4.2f, 0.35f);
                transform.position = curPosition;
                // Started only if silent, so calling this on every drag frame does not restart the
                // sound.
                if (!GameObject.Find ("MouldSound").GetComponent<AudioSource> ().isPlaying) {
                  GameObject.Find ("MouldSound").GetComponent<AudioSource> ().Play ();
                }
                GameObject.Find ("bread").GetComponent<_2dxFX_Jelly> ().enabled = true;
                // DOPlayForward resumes the bread tweens that OnMouseUp paused; the new scale
                // tween's completion calls RollingPin.
                GameObject.Find("bread").transform.DOPlayForward();
                GameObject.Find("bread").transform.DOScale(new Vector2(1,1),5).OnComplete(RollingPin);
                GameObject.Find("bread").transform.DORotate(new Vector3(0,0,180),5);
              }
            }
          }
        }
            } else {
                    transform.position = curPosition;
            }
      // For each bowl, entering the Bowl bounds removes this Drag and the Animator, so later drag
      // frames do nothing and the drop happens only once. OnMouseUp then never runs, so the
      // cursor is shown again here.
      if (gameObject.transform.name == "jug") {
        if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x) {
          if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x) {
            if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y) {
              if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y) {
                // Unity defers Destroy to the end of the frame, so the rest of this call still
                // runs; the other name checks simply do not match.
                Destroy (gameObject.GetComponent<Drag> ());
                Cursor.visible = true;
                Destroy (gameObject.GetComponent<Animator>());
                // The jug tips 90 degrees over the Bowl at (-0.3, 0.43) in 0.5 seconds; Jugcomp
                // runs when the rotation finishes.
                GameObject.Find("jug").transform.DOMove(new Vector2(-0.3f,0.43f),0.5f);
                GameObject.Find("jug").transform.DORotate(new Vector3(0,0,90),0.5f).OnComplete(Jugcomp);
                GameObject.Find("jug").GetComponent<tk2dSprite>().SetSprite("water");
              }
            }
          }
        }
      }

      // Same drop pattern as the jug, ending in FlourComp; JugCompA is where this bowl's
      // BoxCollider and Animator are enabled.
      if (gameObject.transform.name == "FlourBowl") {
        if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x) {
          if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x) {
            if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y) {
              if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y) {
                Destroy (gameObject.GetComponent<Drag> ());
                Cursor.visible = true;
                Destroy (gameObject.GetComponent<Animator>());
                GameObject.Find("FlourBowl").transform.DOMove(new Vector2(-0.3f,0.43f),0.5f);
                GameObject.Find("FlourBowl").transform.DORotate(new Vector3(0,0,90),0.5f).OnComplete(FlourComp);
              }
            }
          }
        }
      }
      // Salt follows flour: FlourBahir enables this bowl, and SaltComp runs after the tip.
      if (gameObject.transform.name == "SaltBowl") {
        if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x) {
          if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x) {
            if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y) {
              if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y) {
                Destroy (gameObject.GetComponent<Drag> ());
                Cursor.visible = true;
                Destroy (gameObject.GetComponent<Animator>());
                GameObject.Find("SaltBowl").transform.DOMove(new Vector2(-0.3f,0.43f),0.5f);
                GameObject.Find("SaltBowl").transform.DORotate(new Vector3(0,0,90),0.5f).OnComplete(SaltComp);
              }
            }
          }
        }
      }
      if (gameObject.transform.name == "YeastBowl") {
        if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x) {
          if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x) {
            if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y) {
              if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y) {
                Destroy (gameObject.GetComponent<Drag> ());
                Cursor.visible = true;
                Destroy (gameObject.GetComponent<Animator>());
                GameObject.Find("YeastBowl").transform.DOMove(new Vector2(-0.3f,0.43f),0.5f);
                GameObject.Find("YeastBowl").transform.DORotate(new Vector3(0,0,90),0.5f).OnComplete(YeastComp);
              }
            }
          }
        }
      }
      if (gameObject.transform.name == "OilBowl") {
        if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x) {
          if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x) {
            if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y) {
              if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y) {
                Destroy (gameObject.GetComponent<Drag> ());
                Cursor.visible = true;
                Destroy (gameObject.GetComponent<Animator>());
                // The oil bowl tips at x -0.96 rather than the -0.3 used by the other bowls.
                GameObject.Find("OilBowl").transform.DOMove(new Vector2(-.96f,0.43f),0.5f);
                GameObject.Find("OilBowl").transform.DORotate(new Vector3(0,0,90),0.5f).OnComplete(OilComp);
              }
            }
          }
        }
      }

      if (gameObject.transform.name == "Mould") {
        if (curPosition.x > GameObject.Find("bread").transform.GetComponent<Renderer>().bounds.min.x) {
          if (curPosition.x < GameObject.Find("bread").transform.GetComponent<Renderer>().bounds.max.x) {
            if (curPosition.y > GameObject.Find("bread").transform.GetComponent<Renderer>().bounds.min.y) {
              if (curPosition.y < GameObject.Find("bread").transform.GetComponent<Renderer>().bounds.max.y) {
                Destroy (gameObject.GetComponent<Drag> ());
                Cursor.visible = true;
                Destroy (gameObject.GetComponent<Animator>());
                // A zero-length scale tween hides the finger at once; RollingPin is what showed it
                // after its one-second delay.
                GameObject.Find("finger").transform.DOScale(new Vector2(0,0),0);
                GameObject.Find("Mould").transform.DOMove(new Vector2(0,-2.18f),0.5f).OnComplete(MouldComp);
              }
            }
          }
        }
      }
     
    }
    /// <summary>
    /// Shared burst of the Gli particle system and its sound, played when a bowl leaves and the
    /// next step opens.
    /// </summary>
    void PartPlay() {
      GameObject.Find ("Gli").GetComponent<ParticleSystem> ().Play ();
      GameObject.Find ("Gli").GetComponent<AudioSource> ().Play ();
    }
    /// <summary>
    /// Runs when the bread scale tween completes: removes the pin's Drag, stops the bread effects,
    /// sends the pin to x 8 and slides Mould in.
    /// </summary>
    void RollingPin() {
      Destroy (GameObject.Find ("Rolling").GetComponent<Drag> ());
      Cursor.visible = true;

      GameObject.Find ("MouldSound").GetComponent<AudioSource> ().Stop ();
      GameObject.Find("par6").GetComponent<AudioSource>().Play();
      GameObject.Find ("par6").GetComponent<ParticleSystem> ().Play ();
      GameObject.Find ("Rolling").transform.DOMoveX (8, 0.5f);
      GameObject.Find ("bread").GetComponent<_2dxFX_Jelly> ().enabled = false;
      GameObject.Find("bread").transform.DOPause();
      GameObject.Find ("bread").transform.DORotate (new Vector3 (0, 0, 0), 0);
      GameObject.Find("Mould").transform.DOMoveX(-1.57f,1f);
      GameObject.Find ("finger").transform.DOScale (new Vector2 (1, 1), 0).SetDelay (1f);
    }
    /// <summary>
    /// Completion of the Mould drop: turns on its tk2dButton and shows fingerup at full scale.
    /// </summary>
    void MouldComp() {
     
      GameObject.Find ("Mould").GetComponent<tk2dButton> ().enabled = true;
      GameObject.Find("fingerup").transform.DOScale(new Vector2(1,1),0);

    }
    /// <summary>
    /// Final ingredient: Oil shrinks over 4 seconds while OilB grows; after 3 seconds the bowl
    /// leaves and Btn slides to x 2.52, each calling PartPlay.
    /// </summary>
    void OilComp() {
      GameObject.Find ("OilPart").GetComponent<ParticleSystem> ().Play ();
      GameObject.Find("Oil").transform.DOScale(new Vector2(0,0),4);
      GameObject.Find ("OilB").transform.DOScale (new Vector2 (1, 1), 2).SetDelay (0.5f);
      GameObject.Find("OilBowl").transform.DOMoveX(8,0.5f).SetDelay(3).OnStart(PartPlay);
      GameObject.Find("Btn").transform.DOMoveX(2.52f,1).SetDelay(3).OnStart(PartPlay);
     
    }
    void OilBahir() {
      GameObject.Find ("YeastBowl").GetComponent<Animator> ().enabled = true;
      GameObject.Find ("YeastBowl").GetComponent<BoxCollider> ().enabled = true;
    }
    /// <summary>
    /// Yeast shrinks over 4 seconds, YeastB grows over 2 seconds after 0.5, and after 3 seconds the
    /// bowl slides to x 8, calling yeastBahir.
    /// </summary>
    void YeastComp() {
      GameObject.Find("YeastPart").GetComponent<ParticleSystem>().Play();
      GameObject.Find ("YeastPart").GetComponent<AudioSource> ().Play ();
      GameObject.Find("Yeast").transform.DOScale(new Vector2(0,0),4);
      GameObject.Find ("YeastB").transform.DOScale (new Vector2 (1, 1), 2).SetDelay (0.5f);
      GameObject.Find("YeastBowl").transform.DOMoveX(8,0.5f).SetDelay(3).OnStart(yeastBahir);
    }
    /// <summary>
    /// Unlocks the oil bowl by enabling its Animator and collider.
    /// </summary>
    void yeastBahir() {
      GameObject.Find ("OilBowl").GetComponent<Animator> ().enabled = true;
      GameObject.Find ("OilBowl").GetComponent<BoxCollider> ().enabled = true;
      PartPlay ();
    }
    /// <summary>
    /// Same timing as YeastComp, with SaltBahir on the bowl's exit.
    /// </summary>
    void SaltComp() {
      GameObject.Find ("SaltPart").GetComponent<ParticleSystem> ().Play ();
      GameObject.Find ("SaltPart").GetComponent<AudioSource> ().Play ();
      GameObject.Find("Salt").transform.DOScale(new Vector2(0,0),4);
      GameObject.Find ("SaltB").transform.DOScale (new Vector2 (1, 1), 2).SetDelay (0.5f);
      GameObject.Find("SaltBowl").transform.DOMoveX(8,0.5f).SetDelay(3).OnStart(SaltBahir);
    }
    /// <summary>
    /// Unlocks the yeast bowl.
    /// </summary>
    void SaltBahir() {
      GameObject.Find ("YeastBowl").GetComponent<Animator> ().enabled = true;
      GameObject.Find ("YeastBowl").GetComponent<BoxCollider> ().enabled = true;
      PartPlay ();
    }
    /// <summary>
    /// Same timing again; FlourBahir runs as the bowl leaves.
    /// </summary>
    void FlourComp() {
      GameObject.Find ("FlourPart").GetComponent<ParticleSystem> ().Play ();
      GameObject.Find ("FlourPart").GetComponent<AudioSource> ().Play ();
      GameObject.Find("Flour").transform.DOScale(new Vector2(0,0),4);
      GameObject.Find ("FlourB").transform.DOScale (new Vector2 (1, 1), 2).SetDelay (0.5f);
      GameObject.Find("FlourBowl").transform.DOMoveX(8,0.5f).SetDelay(3).OnStart(FlourBahir);
    }
    /// <summary>
    /// Unlocks the salt bowl.
    /// </summary>
    void FlourBahir() {
      GameObject.Find ("SaltBowl").GetComponent<Animator> ().enabled = true;
      GameObject.Find ("SaltBowl").GetComponent<BoxCollider> ().enabled = true;
      PartPlay ();
    }
    /// <summary>
    /// Water pour: pani grows over 3 seconds after 0.5, and the jug leaves to x 8 after 2.5
    /// seconds, calling JugCompA as it starts.
    /// </summary>
    void Jugcomp() {
      GameObject.Find ("JugPart").GetComponent<ParticleSystem> ().Play ();
      GameObject.Find ("JugPart").GetComponent<AudioSource> ().Play ();
      GameObject.Find("jug").transform.DOMoveX(8,0.5f).SetDelay(2.5f).OnStart(JugCompA);
      GameObject.Find("pani").transform.DOScale(new Vector2(1,1),3).SetDelay(0.5f);
    }
    /// <summary>
    /// Unlocks the flour bowl, the step after the water.
    /// </summary>
    void JugCompA() {
      GameObject.Find ("FlourBowl").GetComponent<BoxCollider> ().enabled = true;
      GameObject.Find ("FlourBowl").GetComponent<Animator>().enabled = true;
      PartPlay ();
    }
    /// <summary>
    /// Not reached after a successful drop, because that drop destroyed this Drag.
    /// </summary>
    void OnMouseUp()
    {

      Cursor.visible = true;
      // Releasing the pin early stops the jelly effect and pauses the bread tweens and sound, so
      // the next drag resumes them.
      if (gameObject.transform.name == "Rolling") {
        GameObject.Find ("bread").GetComponent<_2dxFX_Jelly> ().enabled = false;
        GameObject.Find("bread").transform.DOPause();
        GameObject.Find ("MouldSound").GetComponent<AudioSource> ().Pause();
      }
        // Make the object be back to Deault Position
        gameObject.transform.position = DefaultPosition;

        // Fire ActionUp Event
        if( ActionUpEvent != null )
            ActionUpEvent();
    }
}
