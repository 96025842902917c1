/*
 * Drives one row of the map selection list. MapInformation calls SetMap once per list map. SetMap
 * picks the card image from the primary objective and fills the name and short objective texts. It
 * works out the lock state from saved progress in Profile, shows the saved badges, and links the
 * card and attributes to each other. GetAttributes returns what SetMap stored, which is null
 * before SetMap runs.
 */
using UnityEngine;

public class MapSelectionTemplate : MonoBehaviour {
	
	private MapsAttributesController attributes;
	
	public SpriteText mapName;
	public SpriteText objective1;
	public SimpleSprite image;
    public SpriteText subMissions;
    public UIProgressBar badge0;
    public UIProgressBar badge1;
    public UIProgressBar badge2;
    public UIProgressBar objectiveTick1;
    public UIProgressBar objectiveTick2;
    public GUIButtonState selectButton;
    public UIButton secondaryObjectives;
	
	// Textures that will be applied to the map image
	public Texture2D sourceImage;
	public Texture2D timeAttackImage;
	public Texture2D survivalImage;
    public Transform locked;
	
	// Flags
    public bool isLocked;
	
	private SetUpMatch setupMatch;
	
	public MapsAttributesController GetAttributes()
	{
		return this.attributes;
	}
	
	/// <summary>
	/// Cards are set in file order. Each unlocked card whose predecessor's main objective is saved
	/// as 1 overwrites setupMatch.mapListIndex, so the last such card decides the row the list
	/// opens on.
	/// </summary>
	public void SetMap(MapsAttributesController attributes)
	{
		this.setupMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();

        // Gives the secondary objectives button half the image's height over the full width, with
        // its renderer hidden.
        secondaryObjectives.SetSize(image.width, image.height / 2);
        secondaryObjectives.GetComponent<Renderer>().enabled = false;

        switch (attributes.primaryObjective)
        {
            case MapInfoLoader.PrimaryObjective.SOURCE:
            {
                this.image.renderer.material.SetTexture("_MainTex", this.sourceImage);
                break;
            }
            case MapInfoLoader.PrimaryObjective.TIME_ATTACK:
            {
                this.image.renderer.material.SetTexture("_MainTex", this.timeAttackImage);
                break;
            }
            case MapInfoLoader.PrimaryObjective.SURVIVAL:
            {
                this.image.renderer.material.SetTexture("_MainTex", this.survivalImage);
                break;
            }
			case MapInfoLoader.PrimaryObjective.TUTORIAL:
			{
				// The tutorial reuses the SOURCE image.
				this.image.renderer.material.SetTexture("_MainTex", this.sourceImage);
				break;
			}
        }
        this.mapName.Text = attributes.stageName;
        this.subMissions.Text = Strings.MENU_SUBMISSIONS;
        // Screens taller than 700 pixels get the narrower width of 65.
        this.objective1.maxWidth = 75;
		if (Screen.height > 700) {
			this.objective1.maxWidth = 65;
		}
        // Both short objective texts on separate lines, each indented by six spaces.
        this.objective1.Text = "      " + attributes.objective1 + "\n      " + attributes.objective2;

		// Enables the maps bellow the initial unlocked
		if(attributes.id > 1){
			// A map with id above 1 is locked when the saved main objective of map id-1 is 0, and
			// unlocked for any other value. For example, map 3 reads map 2's key.
			this.isLocked = (Profile.instance.RestoreInt(SaveKey.MAP_PREFIX+(attributes.id-1)+ SaveKey.MAP_MAIN_OBJECTIVE) == 0) ? true : false;

			// Only a saved 1 moves mapListIndex to this row. In the demo, maps above id 2 never
			// do.
			if(Profile.instance.RestoreInt(SaveKey.MAP_PREFIX+(attributes.id-1)+ SaveKey.MAP_MAIN_OBJECTIVE) == 1){

				this.isLocked = false;
				if(Constants.VERSION == Constants.VERSIONS.DEMO && attributes.id > 2){
				}else{
					this.setupMatch.mapListIndex = attributes.listIndex;
				}
			}
		}else{
			// Loads in the initial map
			this.setupMatch.mapListIndex = 0;
		}

		// Clearing this map's own main objective also unlocks it, whatever its predecessor shows.
		if (Profile.instance.RestoreInt(SaveKey.MAP_PREFIX + attributes.id + SaveKey.MAP_MAIN_OBJECTIVE) == 1)
		{
			this.isLocked = false;
		}

		// Locks the maps bellow the second in demo version
		if(Constants.VERSION == Constants.VERSIONS.DEMO && attributes.id > 2){
			// Runs after the save checks, so in the demo it overrides them for every map above id
			// 2.
			this.isLocked = true;
		}

        if (!this.isLocked)
        {
            // Badges are read only for unlocked maps. Pushing the lock overlay to z -3000 moves it
            // out of view.
            this.badge0.Value = Profile.instance.RestoreInt(SaveKey.MAP_PREFIX + attributes.id + SaveKey.MAP_MAIN_OBJECTIVE);
            this.badge1.Value = Profile.instance.RestoreInt(SaveKey.MAP_PREFIX + attributes.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE);
            this.badge2.Value = Profile.instance.RestoreInt(SaveKey.MAP_PREFIX + attributes.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO);
            this.locked.localPosition = new Vector3(this.locked.localPosition.x, this.locked.localPosition.y, -3000);
        }
		if (attributes.gold > 0)
		{
			// Maps with a gold cost above 0 mark the select button as gold.
			this.selectButton.isGold = true;
		}
		else
		{
			this.selectButton.isGold = false;
		}

        attributes.isLocked = this.isLocked;
        // For a locked map, the ticks copy whatever the badges held before, since the badges were
        // not read.
        this.objectiveTick1.Value = this.badge1.Value;
        this.objectiveTick2.Value = this.badge2.Value;
        // Two-way link: the card stores the attributes, and the attributes know their card.
        attributes.card = this;
        this.attributes = attributes;
	} // Set Map
	
}
