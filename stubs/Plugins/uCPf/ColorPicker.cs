// Stand-in for the uCPf colour picker add-on: ColorPicker holds a colour and raises OnChange (plain working replacement, draws nothing).
using UnityEngine;

namespace uCPf
{
    public class ColorPicker : MonoBehaviour
    {
        [SerializeField]
        private Color _color = Color.white;

        public ColorEvent OnChange = new ColorEvent();

        public Color color
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    OnChange.Invoke(_color);
                }
            }
        }

        // Shows the colour on the picker's parts; the stand-in's parts keep no picture of it.
        public void UpdateUI()
        {
        }
    }
}
