// Stand-in for EZGUI's SimpleSprite (library not available here): a single-frame sprite holding what SpriteRoot holds.
public class SimpleSprite : SpriteRoot
{
}
