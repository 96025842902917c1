using UnityEngine;

/// <summary>
/// A character's, tower's or source's health as its bar shows it, and its minimap marker (mapX,
/// the child "x_minimap"). AttributesController sets the maximum and the health and reports each
/// hit; the bar follows.
/// </summary>
public class HealthManager : MonoBehaviour
{
	public GameObject mapX;
	public HealthBar healthBar;
	public int MaxHealth;

	private int health;

	void Awake()
	{
		if (mapX == null && transform.Find("x_minimap") != null)
		{
			mapX = transform.Find("x_minimap").gameObject;
		}
		if (healthBar == null)
		{
			healthBar = GetComponentInChildren<HealthBar>();
		}
	}

	/// <summary>
	/// Sets the maximum and fills the bar to it.
	/// </summary>
	public void StartHealth(int maxHealth)
	{
		MaxHealth = maxHealth;
		health = maxHealth;
		Refresh();
	}

	public void SetHp(int hp)
	{
		health = Mathf.Clamp(hp, 0, MaxHealth);
		Refresh();
	}

	/// <summary>
	/// Takes an attack's damage off the bar (DoDamage); a hit that kills also sets 0 through SetHp.
	/// </summary>
	public void SetDamage(int damage)
	{
		SetHp(health - damage);
	}

	public void UpdateLevel(int level)
	{
		if (healthBar != null)
		{
			healthBar.SetLevel(level);
		}
	}

	public void ShowHealthBar()
	{
		if (healthBar != null)
		{
			healthBar.SetVisible(true);
		}
	}

	public void HideHealthBar()
	{
		if (healthBar != null)
		{
			healthBar.SetVisible(false);
		}
	}

	private void Refresh()
	{
		if (healthBar != null)
		{
			healthBar.SetValue(MaxHealth > 0 ? (float)health / MaxHealth : 0);
		}
	}
}
