/*
 * Builds the map selection menu when the component wakes. It parses a maps XML file into one
 * MapsAttributesController per map, reading the premium file in the full version and the regular
 * file otherwise. The tutorial map and the quick match map are handed to SetUpMatch. Every other
 * map becomes a row in the UIScrollList, cloned from mapTemplate and filled by
 * MapSelectionTemplate.SetMap. An optional buy-full-version row is placed first and again after
 * map 2, and lastItem closes the list. The private fields firstSecondary, hasSkills and tempHero
 * are scratch state that is reset per map or per hero during parsing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class MapInformation : MonoBehaviour {

    private UIScrollList scrollList; // Lista que exibe o nome do mapa e o card de imagem e descrição do mapa
    public TextAsset mapsFile; // arquivo .xml que carrega as informações dos mapas a serem jogados
    public TextAsset mapsPremiumFile;
    private XmlDocument xmlDocument;
    public GameObject mapTemplate; // List item utilizado como template
    /// <summary>
    /// True at the start of each map. It decides whether the next parsed OBJECTIVE fills secondary
    /// slot 1 or slot 2.
    /// </summary>
    private bool firstSecondary;
    private MapInfoLoader.SecondaryObjective tempSecondaryObj;
    private HeroConfig tempHero;
    /// <summary>
    /// Reset for each HERO element. It becomes true when that hero has at least one SKILL child.
    /// </summary>
    private bool hasSkills;
    private SetUpMatch setupMatch;
	/// <summary>
	/// Created after all maps, so it is always the final row of the list.
	/// </summary>
	public GameObject lastItem;
	/// <summary>
	/// Optional. When assigned, it is inserted before the maps and again right after the row of map
	/// id 2.
	/// </summary>
	public GameObject buyFullVersionListObject;

	void Awake()
	{
		// GameObject.Find returns null when no object has this name, so the scene must contain a
		// SetUpMatchManager carrying SetUpMatch or this line throws.
		this.setupMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();

        this.hasSkills = false;
        this.scrollList = this.GetComponent<UIScrollList>();
		// Created before any map row, so the buy row becomes the first item of the list.
		if (this.buyFullVersionListObject != null)
		{
			this.scrollList.CreateItem(buyFullVersionListObject);
		}

        this.xmlDocument = new XmlDocument();
        MemoryStream stream;
        if(Constants.VERSION == Constants.VERSIONS.FULL){
            stream = new MemoryStream(this.mapsPremiumFile.bytes);
        }else{
            stream = new MemoryStream(this.mapsFile.bytes);
        }
        XmlTextReader reader = new XmlTextReader(stream);
        xmlDocument.Load(reader);
        // ChildNodes[0] is the first top-level node. The file must therefore begin with the root
        // element, because an XML declaration or comment placed before it would be taken instead.
        XmlNode maps = this.xmlDocument.ChildNodes[0];
        // Every child of the root is read as a map. It must carry ID, VICTORY_BONUS, OBJECTIVE,
        // TIME, IS_QUICKMATCH, GOLD_TO_UNLOCK and CRYSTAL_TO_UNLOCK, because a missing attribute
        // makes the indexer return null and the .Value access throws, ending Awake.
        foreach (XmlNode map in maps.ChildNodes)
        {
            MapsAttributesController mapAttr = new MapsAttributesController();
			// Reset for each map so its first OBJECTIVE goes to slot 1.
			this.firstSecondary = true;

            mapAttr.id = Int32.Parse(map.Attributes["ID"].Value);

            mapAttr.victoryBonus = Int32.Parse(map.Attributes["VICTORY_BONUS"].Value);

            // Default for any OBJECTIVE value other than the three case-sensitive strings below.
            // For example, "timeattack" or "source" both yield SOURCE.
            mapAttr.primaryObjective = MapInfoLoader.PrimaryObjective.SOURCE;

			switch(map.Attributes["OBJECTIVE"].Value)
			{
				case "tutorial":
				{
					mapAttr.primaryObjective= MapInfoLoader.PrimaryObjective.TUTORIAL;
					break;
				}

				case "survival":
				{
					mapAttr.primaryObjective = MapInfoLoader.PrimaryObjective.SURVIVAL;
					break;
				}

				case "timeAttack":
				{
					mapAttr.primaryObjective = MapInfoLoader.PrimaryObjective.TIME_ATTACK;
					break;
				}
			}
			
			// Int32.Parse throws on non-numeric text. Boolean.Parse accepts only "true" or
			// "false", ignoring letter case.
			mapAttr.matchTime = Int32.Parse(map.Attributes["TIME"].Value);
            mapAttr.isQuickMatch = Boolean.Parse(map.Attributes["IS_QUICKMATCH"].Value);
            mapAttr.gold = Int32.Parse(map.Attributes["GOLD_TO_UNLOCK"].Value);
            mapAttr.crystals = Int32.Parse(map.Attributes["CRYSTAL_TO_UNLOCK"].Value);
            
			// Children are handled in document order, so when a tag repeats, the later element
			// overwrites the earlier one's values.
			foreach (XmlNode mapAttribute in map)
            {
                // Keeps only the child whose tag matches the current language: BR for PTBR, RU for
                // Russian, DEFAULT for every other language. There is no fallback to DEFAULT. For
                // example, with PTBR and children DEFAULT and BR, stageName is the BR text, but
                // with only DEFAULT present it stays null.
                if (mapAttribute.Name == "NAMES")
                {
                    foreach (XmlNode name in mapAttribute)
                    {
                        switch (Constants.LANGUAGE)
                        {
                            case Constants.LANGUAGES.PTBR:
                            {
                                if (name.Name == "BR")
                                {
                                    mapAttr.stageName = name.InnerText;
                                }
                                break;
                            }
                            
							case Constants.LANGUAGES.RUSSIAN:
							{
                                if (name.Name == "RU")
                                {
                                    mapAttr.stageName = name.InnerText;
                                }							
								break;
                            }

							default:
                            {
                                if (name.Name == "DEFAULT")
                                {
                                    mapAttr.stageName = name.InnerText;
                                }
                                break;
                            }
                        }//switch(language)
                    }//foreach(name in names)
                }//if(node == names)
                else if (mapAttribute.Name == "HINTS")
                {

                    // Same language choice as NAMES, applied to the hint text, and likewise
                    // without a fallback.
                    foreach (XmlNode name in mapAttribute)
                    {
                        switch (Constants.LANGUAGE)
                        {
                            case Constants.LANGUAGES.PTBR:
                            {
                                if (name.Name == "BR")
                                {
                                    mapAttr.hint = name.InnerText;
                                }
                                break;
                            }

                            case Constants.LANGUAGES.RUSSIAN:
                            {
                                if (name.Name == "RU")
                                {
                                    mapAttr.hint = name.InnerText;
                                }							
                                break;
                            }

			                default:
                            {
                                if (name.Name == "DEFAULT")
                                {
                                    mapAttr.hint = name.InnerText;
                                }
                                break;
                            }
                        }//switch(language)

                    }//foreach(hint in hints)
                }//if(node = hints)

                else if (mapAttribute.Name == "MAP")
                {
                    // ILLUMINATION is required. Only the exact string "night" yields NIGHT, and
                    // any other value leaves DAY.
                    mapAttr.unityMap = mapAttribute.Attributes["ID"].Value;
                    mapAttr.illumination = MapInfoLoader.IluminationKind.DAY;
                    if (mapAttribute.Attributes["ILLUMINATION"].Value == "night")
                    {
                        mapAttr.illumination = MapInfoLoader.IluminationKind.NIGHT;
                    }
                }//if(node==map)
            
                else if (mapAttribute.Name == "SECONDARY_OBJECTIVES")
                {
                    // The first OBJECTIVE child fills slot 1 and the second fills slot 2; the loop
                    // then stops, so a third is never read. For example, dominance, keepTowers,
                    // killHero gives slot 1 DOMINANCE and slot 2 KEEP_TOWERS. Non-OBJECTIVE
                    // children use no slot, but an OBJECTIVE with an unmatched TYPE still uses one
                    // and leaves that slot at INVENCIBILITY with null texts.
                    foreach (XmlNode objective in mapAttribute.ChildNodes)
					{
						if (objective.Name == "OBJECTIVE")
						{
	                        // TYPE is compared case-sensitively against the strings below.
	                        switch(objective.Attributes["TYPE"].Value)
							{
								case "sourceNoDamage":
		                        {
		                            if( firstSecondary )
									{
		                                mapAttr.secondaryObjective1 = MapInfoLoader.SecondaryObjective.SOURCE_NO_DAMAGE;
		                                mapAttr.objective1Big = Strings.LOADING_SUBMISSION_SOURCENODAMAGE;
		                                mapAttr.objective1 = Strings.STAGES_SUBMISSION_SOURCENODAMAGE;
		                            }
									else
		                            {
		                                mapAttr.secondaryObjective2 = MapInfoLoader.SecondaryObjective.SOURCE_NO_DAMAGE;
		                                mapAttr.objective2Big = Strings.LOADING_SUBMISSION_SOURCENODAMAGE;
		                                mapAttr.objective2 = Strings.STAGES_SUBMISSION_SOURCENODAMAGE;
		                            }
		                            break;		
		                        }

								case "invencibility":
								{
		                            if( firstSecondary )
									{
		                                mapAttr.secondaryObjective1 = MapInfoLoader.SecondaryObjective.INVENCIBILITY;
		                                mapAttr.objective1Big = Strings.LOADING_SUBMISSION_INVENCIBILITY;
		                                mapAttr.objective1 = Strings.STAGES_SUBMISSION_INVENCIBILITY;
		                            }
									else
		                            {
		                                mapAttr.secondaryObjective2 = MapInfoLoader.SecondaryObjective.INVENCIBILITY;
		                                mapAttr.objective2Big = Strings.LOADING_SUBMISSION_INVENCIBILITY;
		                                mapAttr.objective2 = Strings.STAGES_SUBMISSION_INVENCIBILITY;
		                            }
		                            break;
		                        }

								case "dominance":
								{
		                            if( firstSecondary )
									{
		                                mapAttr.secondaryObjective1 = MapInfoLoader.SecondaryObjective.DOMINANCE;
		                                // dominanceObjective is one field shared by both slots. If
		                                // both slots are dominance, slot 2's QUANTITY overwrites
		                                // slot 1's.
		                                mapAttr.dominanceObjective = Int32.Parse(objective.Attributes["QUANTITY"].Value);
		                                mapAttr.objective1Big = Strings.LOADING_SUBMISSION_DOMINANCE;
		                                mapAttr.objective1 = Strings.STAGES_SUBMISSION_DOMINANCE;
		                            }
		                            else
		                            {
		                                mapAttr.secondaryObjective2 = MapInfoLoader.SecondaryObjective.DOMINANCE;
		                                mapAttr.dominanceObjective = Int32.Parse(objective.Attributes["QUANTITY"].Value);
		                                mapAttr.objective2Big = Strings.LOADING_SUBMISSION_DOMINANCE;
		                                mapAttr.objective2 = Strings.STAGES_SUBMISSION_DOMINANCE;
		                            }
		                            break;
		                        }

								case "keepTowers":
								{
		                            if( firstSecondary )
									{
		                                mapAttr.secondaryObjective1 = MapInfoLoader.SecondaryObjective.KEEP_TOWERS;
		                                mapAttr.objective1Big = Strings.LOADING_SUBMISSION_KEEPTOWERS;
		                                mapAttr.objective1 = Strings.STAGES_SUBMISSION_KEEPTOWERS;
		                            }
		                            else
		                            {
		                                mapAttr.secondaryObjective2 = MapInfoLoader.SecondaryObjective.KEEP_TOWERS;
		                                mapAttr.objective2Big = Strings.LOADING_SUBMISSION_KEEPTOWERS;
		                                mapAttr.objective2 = Strings.STAGES_SUBMISSION_KEEPTOWERS;
		                            }
		                            break;
		                        }

								case "oneTowerNoDamage":
								{
		                            if( firstSecondary )
									{
		                                mapAttr.secondaryObjective1 = MapInfoLoader.SecondaryObjective.ONE_TOWER_NO_DAMAGE;
		                                mapAttr.objective1Big = Strings.LOADING_SUBMISSION_ONETOWERNODAMAGE;
		                                mapAttr.objective1 = Strings.STAGES_SUBMISSION_ONETOWERNODAMAGE;
		                            }
		                            else
		                            {
		                                mapAttr.secondaryObjective2 = MapInfoLoader.SecondaryObjective.ONE_TOWER_NO_DAMAGE;
		                                mapAttr.objective2Big = Strings.LOADING_SUBMISSION_ONETOWERNODAMAGE;
		                                mapAttr.objective2 = Strings.STAGES_SUBMISSION_ONETOWERNODAMAGE;
		                            }
		                            break;
		                        }

								case "allTowersNoDamage":
								{
		                            if (this.firstSecondary)
									{
		                                mapAttr.secondaryObjective1 = MapInfoLoader.SecondaryObjective.ALL_TOWERS_NO_DAMAGE;
		                                mapAttr.objective1Big = Strings.LOADING_SUBMISSION_ALLTOWERSNODAMAGE;
		                                mapAttr.objective1 = Strings.STAGES_SUBMISSION_ALLTOWERSNODAMAGE;
		                            }
		                            else
		                            {
		                                mapAttr.secondaryObjective2 = MapInfoLoader.SecondaryObjective.ALL_TOWERS_NO_DAMAGE;
		                                mapAttr.objective2Big = Strings.LOADING_SUBMISSION_ALLTOWERSNODAMAGE;
		                                mapAttr.objective2 = Strings.STAGES_SUBMISSION_ALLTOWERSNODAMAGE;
		                            }
		                            break;
		                        }

								case "killHero":
								{
									// The hero name and kill count are single fields shared by
									// both slots, so a second killHero objective overwrites the
									// first one's values.
									if( firstSecondary )
									{
		                                mapAttr.secondaryObjective1 = MapInfoLoader.SecondaryObjective.KILL_HERO;
		                                mapAttr.enemyHeroNameObjective = objective.Attributes["HERO"].Value;
		                                mapAttr.killsHeroQuantityObjective = Int32.Parse(objective.Attributes["QUANTITY"].Value);
		                                // The long text puts the hero name and count between two
		                                // string parts. For HERO="A" and QUANTITY="3", it becomes
		                                // LOADING_SUBMISSION_KILLHERO1 + "A 3" +
		                                // LOADING_SUBMISSION_KILLHERO2.
		                                mapAttr.objective1Big = Strings.LOADING_SUBMISSION_KILLHERO1 + mapAttr.enemyHeroNameObjective + " " + mapAttr.killsHeroQuantityObjective + Strings.LOADING_SUBMISSION_KILLHERO2;
		                                // The short text carries only the count, without the hero
		                                // name.
		                                mapAttr.objective1 = Strings.STAGES_SUBMISSION_KILLHERO1 + mapAttr.killsHeroQuantityObjective + Strings.STAGES_SUBMISSION_KILLHERO2;
		                            }
		                            else
		                            {
		                                mapAttr.secondaryObjective2 = MapInfoLoader.SecondaryObjective.KILL_HERO;
		                                mapAttr.enemyHeroNameObjective = objective.Attributes["HERO"].Value;
		                                mapAttr.killsHeroQuantityObjective = Int32.Parse(objective.Attributes["QUANTITY"].Value);
		                                mapAttr.objective2Big = Strings.LOADING_SUBMISSION_KILLHERO1 + mapAttr.enemyHeroNameObjective + " " + mapAttr.killsHeroQuantityObjective + Strings.LOADING_SUBMISSION_KILLHERO2;
		                                mapAttr.objective2 = Strings.STAGES_SUBMISSION_KILLHERO1 + mapAttr.killsHeroQuantityObjective + Strings.STAGES_SUBMISSION_KILLHERO2;
		                            }
		                            break;
		                        }

								case "killingSpree":
								{
									if( firstSecondary)
									{
		                                mapAttr.secondaryObjective1 = MapInfoLoader.SecondaryObjective.KILLING_SPREE;
		                                mapAttr.killsSpreeQuantityObjective = Int32.Parse(objective.Attributes["QUANTITY"].Value);
		                                mapAttr.objective1Big = Strings.LOADING_SUBMISSION_KILLINGSPREE1 + mapAttr.killsSpreeQuantityObjective + Strings.LOADING_SUBMISSION_KILLINGSPREE2;
		                                // The short text ends with the count itself appended after
		                                // the label.
		                                mapAttr.objective1 = Strings.STAGES_SUBMISSION_KILLINGSPREE + mapAttr.killsSpreeQuantityObjective;
		                            }
		                            else
		                            {
		                                mapAttr.secondaryObjective2 = MapInfoLoader.SecondaryObjective.KILLING_SPREE;
		                                mapAttr.killsSpreeQuantityObjective = Int32.Parse(objective.Attributes["QUANTITY"].Value);
		                                mapAttr.objective2Big = Strings.LOADING_SUBMISSION_KILLINGSPREE1 + mapAttr.killsSpreeQuantityObjective + Strings.LOADING_SUBMISSION_KILLINGSPREE2;
		                                mapAttr.objective2 = Strings.STAGES_SUBMISSION_KILLINGSPREE + mapAttr.killsSpreeQuantityObjective;
		                            }
		                            break;
		                        }

							}//switch
                            
		                    // After the first OBJECTIVE, the flag flips so the next one fills slot
		                    // 2. After the second, break leaves the objectives loop.
		                    if(firstSecondary)
		                       firstSecondary = !firstSecondary;
		                    else
		                       break;
		                }//if(objective):
                    }//foreach(objetive in objectives)
                }//else if(node = objectives)
              
                else if (mapAttribute.Name == "ALLIES_LEVEL")
                {     
                    // All five attributes are required, for the same null-attribute reason as the
                    // map attributes.
                    mapAttr.sourceLevel = int.Parse(mapAttribute.Attributes["SOURCE"].Value);
                    mapAttr.towerLevel = int.Parse(mapAttribute.Attributes["TOWERS"].Value);
                    mapAttr.minionLevel = int.Parse(mapAttribute.Attributes["MINIONS"].Value);
                    mapAttr.minionMeleeId = mapAttribute.Attributes["MINION_MELEE_ID"].Value;
                    mapAttr.minionRangedId = mapAttribute.Attributes["MINION_RANGED_ID"].Value;
                }//else if (node == allys_level)
              
                else if (mapAttribute.Name == "ENEMIES_LEVEL")
                {
                    mapAttr.enemySourceLevel = int.Parse(mapAttribute.Attributes["SOURCE"].Value);
                    mapAttr.enemyTowerLevel = int.Parse(mapAttribute.Attributes["TOWERS"].Value);
                    mapAttr.enemyMinionLevel = int.Parse(mapAttribute.Attributes["MINIONS"].Value);
                    mapAttr.enemyMinionMeleeId = mapAttribute.Attributes["MINION_MELEE_ID"].Value;
                    mapAttr.enemyMinionRangedId = mapAttribute.Attributes["MINION_RANGED_ID"].Value;
                }//else if (node == enemies_level)
              
                else if (mapAttribute.Name == "ENEMEIS_LEVEL_UP_TIME")
                {
                    // The element is matched by the exact tag in the condition above. A map
                    // without it keeps all four times at 0.
                    mapAttr.enemyLevelUpTimeHeroes = int.Parse(mapAttribute.Attributes["HEROES"].Value);
                    mapAttr.enemyLevelUpTimeSource = int.Parse(mapAttribute.Attributes["SOURCE"].Value);
                    mapAttr.enemyLevelUpTimeTower = int.Parse(mapAttribute.Attributes["TOWERS"].Value);
                    mapAttr.enemyLevelUpTimeMinion = int.Parse(mapAttribute.Attributes["MINIONS"].Value);
                }
              
                else if (mapAttribute.Name == "HEROES")
                {
                    // Each HERO child becomes one HeroConfig, appended in document order. Other
                    // child tags are skipped.
                    foreach (XmlNode hero in mapAttribute.ChildNodes)
                    {
                        if (hero.Name == "HERO")
                        {
                            // A fresh list per hero keeps skill levels from leaking between
                            // heroes.
                            List<int> skillsLvTemp = new List<int>();
                            this.hasSkills = false;
                            foreach (XmlNode skill in hero.ChildNodes)
                            {
                                if (skill.Name == "SKILL")
                                {
                                    this.hasSkills = true;
                                    skillsLvTemp.Add(Int32.Parse(skill.Attributes["LEVEL"].Value));
                                }
                            }
                            // Passes the SKILL levels in document order (empty when there are
                            // none), then LEVEL, ID and NAME. The last argument is true exactly
                            // when the hero had no SKILL child.
                            this.tempHero = new HeroConfig(skillsLvTemp.ToArray(), Int32.Parse(hero.Attributes["LEVEL"].Value), hero.Attributes["ID"].Value, hero.Attributes["NAME"].Value, !this.hasSkills);
                            mapAttr.enemyHeroes.Add(this.tempHero);
                        }
                    }
                }
            }//foreach(mapAttribute in map.ChildNodes)
            
            // The tutorial check comes first, so a tutorial map marked IS_QUICKMATCH still becomes
            // tutorialMap. Each SetUpMatch slot holds one map, so with several candidates the last
            // one in the file wins. Neither of these maps gets a list row.
            if (mapAttr.primaryObjective == MapInfoLoader.PrimaryObjective.TUTORIAL)
                {
                    this.setupMatch.tutorialMap = mapAttr;
                }
                else if (mapAttr.isQuickMatch)
                {
                    setupMatch.quickMatchMap = mapAttr;
                }
                else
                {
                    // The row index is stored before SetMap, because SetMap may copy listIndex
                    // into SetUpMatch.mapListIndex.
                    mapAttr.menuList = this.scrollList;
                    IUIListObject listItem = this.scrollList.CreateItem(this.mapTemplate);
                    mapAttr.listIndex = listItem.Index;
                    listItem.gameObject.GetComponent<MapSelectionTemplate>().SetMap(mapAttr);

					// Maps only to appear on a full version
					if (mapAttr.id == 2 && this.buyFullVersionListObject != null) {
						// Only reached when map id 2 is a list map, so the buy row lands directly
						// after that row.
						this.scrollList.CreateItem(this.buyFullVersionListObject);
					}
                }
        }//foreach(map in maps.childNodes)

		scrollList.CreateItem(lastItem);
	}

}
