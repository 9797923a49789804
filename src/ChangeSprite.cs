/*
 * Shows sprites[state] every frame, so other scripts swap the picture just by writing state; on
 * start it has the GameManager show the banner.
 */
using UnityEngine;

public class ChangeSprite : MonoBehaviour
{
    public Sprite[] sprites;
    public int state;
    private SpriteRenderer spriteRender;

    private GameManager gm;
    void Start()
    {
        spriteRender = GetComponent<SpriteRenderer>();

        gm = FindObjectOfType(typeof(GameManager)) as GameManager;
        
        gm.ShowBanner();
        
    }
    void Update()
    {
        spriteRender.sprite = sprites[state];
    }
}
