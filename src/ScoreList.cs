/*
 * Holds an icon sprite with name and score strings, all set by the constructor.
 */
using UnityEngine;

public class ScoreList
{
	public Sprite  Icon;
	public string 	Name;
	public string 	Score;
	
	public ScoreList(Sprite icon ,string  name , string  score)
	{
		this.Icon   = icon;
		this.Name   = name;
		this.Score  = score;  
	}
}
