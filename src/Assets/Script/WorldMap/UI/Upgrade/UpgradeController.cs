using UnityEngine;
using UnityEngine.UI;
using Parameter;

namespace WorldMap
{
	public class UpgradeController : BasePopup
	{
		const int LEVELS = 3;

		public ButtonItem[] items;
		public Transform selector;
		public Text description;

		void Start()
		{
			MessagingSystem.Instance.AttachListener(typeof(ItemUpgradeMessage), OnItemUpgrade);
			for (int i = 0; i < items.Length; i++)
			{
				int id = i / LEVELS;
				int level = i % LEVELS;
				int bought = UserData.Instance.GetLevelOfUpgrade(id);
				if (level <= bought)
				{
					items[i].Init(id, level, UpgradeParameter.Instance.GetUpgrade(id, level).cost, level < bought ? ButtonItemState.Done : ButtonItemState.Unlock);
				}
			}
		}

		void OnItemUpgrade(object message)
		{
			var item = (ItemUpgradeMessage)message;
			var upgrade = UpgradeParameter.Instance.GetUpgrade(item.id, item.level);
			selector.position = item.position;
			description.text = upgrade.param + " +" + upgrade.percent + "%";
		}
	}

	public class ItemUpgradeMessage
	{
		public int id;
		public int level;
		public Vector3 position;

		public ItemUpgradeMessage(int id, int level, Vector3 position)
		{
			this.id = id;
			this.level = level;
			this.position = position;
		}
	}
}
