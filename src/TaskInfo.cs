/*
 * Bundles an NPC name, task text and list of link strings; struct copies share one list.
 */
using System.Collections.Generic;

public struct TaskInfo
{
	public string npcName;
	public string taskContent;
	public List<string> taskLinks;
}
