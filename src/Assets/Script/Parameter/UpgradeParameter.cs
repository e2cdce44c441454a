using UnityEngine;
using System;
using System.Collections.Generic;

namespace Parameter
{
	public class Upgrade
	{
		public int id;
		public string param;
		public int percent;
		public int cost;
	}

	public class UpgradeParameter
	{
		public static UpgradeParameter Instance = new UpgradeParameter();

		List<Upgrade> upgrades = new List<Upgrade>();

		UpgradeParameter()
		{
			foreach (var line in Resources.Load<TextAsset>("Parameter/upgrade").text.Split('\n', StringSplitOptions.RemoveEmptyEntries))
			{
				var cells = line.Trim().Split(',');
				upgrades.Add(new Upgrade { id = int.Parse(cells[0]), param = cells[1], percent = int.Parse(cells[2]), cost = int.Parse(cells[3]) });
			}
		}

		public Upgrade GetUpgrade(int id, int level)
		{
			return upgrades.FindAll(upgrade => upgrade.id == id)[level];
		}
	}
}
