// Stand-in for NGUI's UISprite: a widget that names a sprite of an atlas.
public class UISprite : UIWidget
{
    public string spriteName;
    public UIAtlas atlas;
}
