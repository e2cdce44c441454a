/*
 * Shows one buyable upgrade level on the upgrade screen. A click queues an ItemUpgradeMessage with
 * its id, level and position through MessagingSystem. Init stores those values and the cost, then
 * paints the Done or Unlock look.
 */
using UnityEngine;
using UnityEngine.UI;

namespace WorldMap
{
    public enum ButtonItemState
    {
        Done,
        Unlock,
    }

    public class ButtonItem : BaseButton
    {
        private int id;
        private int level;

        public Sprite spriteLock;
        public Sprite spriteUnlock;
        public Sprite spriteDone;

        public Text textCost;

        private Image image;

        public override void OnClick()
        {
            base.OnClick();

            MessagingSystem.Instance.QueueMessage(new ItemUpgradeMessage(id, level, transform.position));
        }

        void Awake()
        {
            image = GetComponent<Image>();
            // Until Init sets a state, the button keeps this grey, partly transparent tint.
            image.color = new Color(0.6627451f, 0.6627451f, 0.6627451f, 0.88235295f);
        }

        void Start()
        {
            GetComponent<Button>().onClick.AddListener(OnClick);
        }
		
        /// <summary>
        /// Init uses image, which Awake sets, so it has to run after this object's Awake.
        /// </summary>
        public void Init(int id, int level, int cost, ButtonItemState state)
        {
            this.id = id;
            this.level = level;
            textCost.text = cost.ToString();

            if (state == ButtonItemState.Done)
            {
                SetDoneState();
            }
            else if (state == ButtonItemState.Unlock)
            {
                SetUnlockState();
            }
        }

        private void SetUnlockState()
        {
            SetStatusImage(ButtonItemState.Unlock);
        }

        public void SetDoneState()
        {
            textCost.enabled = false;
            SetStatusImage(ButtonItemState.Done);
        }

        private void SetStatusImage(ButtonItemState state)
        {
            if (state == ButtonItemState.Unlock)
            {
                image.sprite = spriteUnlock;
                image.color = Color.white;
            }
            else if (state ==ButtonItemState.Done)
            {
                image.sprite = spriteDone;
                image.color = Color.white;
                // Only the Done look resizes the image to the sprite's native size.
                image.SetNativeSize();
            }
        }
    }
}
