/*
 * Makes a character turn each frame to face the object tagged Player. On every GUI pass it draws a
 * health bar and a yellow name above the character's head, and each mouse press on its collider
 * takes 5 HP.
 */
using UnityEngine;

public class NPC : MonoBehaviour
{

    Camera camera;
    public string name;
    GameObject hero;
    float npcHeight;
    public int HP = 100;
    public int TotalHP = 100;
    public Texture2D blood_red;
    public Texture2D blood_black;
    // Use this for initialization
    void Start()
    {
        hero = GameObject.FindGameObjectWithTag("Player");
        camera = Camera.main;
        float naturalHeight = this.collider.bounds.size.y;
        float scale = this.transform.localScale.y;
        // Height above the pivot where the bar is placed: the collider bounds height times the
        // vertical local scale.
        npcHeight = naturalHeight * scale;
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.LookAt(hero.transform);
    }

    void OnGUI()
    {
        Vector3 worldPosition = new Vector3(this.transform.position.x, this.transform.position.y + npcHeight, this.transform.position.z);
        Vector2 screenPosition = camera.WorldToScreenPoint(worldPosition);
        // WorldToScreenPoint measures y from the bottom of the screen while GUI rects measure from
        // the top, so y is flipped.
        screenPosition = new Vector2(screenPosition.x, Screen.height - screenPosition.y);
        Vector2 bloodSize = GUI.skin.label.CalcSize(new GUIContent(blood_red));
        // Multiplying before dividing keeps integer precision: a 100-pixel texture at 45 of 100 HP
        // gives 4500/100 = 45 pixels.
        int bloodWidth = blood_red.width * HP/TotalHP;
        // The black bar is drawn first at full size, so the red part drawn next covers it from the
        // left edge.
        GUI.DrawTexture(new Rect(screenPosition.x - bloodSize.x / 2, screenPosition.y - bloodSize.y, bloodSize.x, bloodSize.y), blood_black);
        GUI.DrawTexture(new Rect(screenPosition.x - bloodSize.x/2, screenPosition.y - bloodSize.y, bloodWidth, bloodSize.y), blood_red);
        Vector2 nameSize = GUI.skin.label.CalcSize(new GUIContent(name));
        GUI.color = Color.yellow;
        GUI.Label(new Rect(screenPosition.x - nameSize.x / 2, screenPosition.y - nameSize.y - bloodSize.y, nameSize.x, nameSize.y), name);
    }

    void OnMouseDrag() { }

    void OnMouseDown()
    {
        Debug.Log("鼠标按下时");

        // Starting at 100 and stepping down by 5, HP stops at exactly 0.
        if (HP > 0) {
            HP -= 5;
        }
    }

    void OnMouseUp() { }

    void OnMouseEnter() { }

    void OnMouseExit() { }

    void OnMouseOver() { }
}
