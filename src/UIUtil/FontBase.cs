/*
 * Declares an edit-mode MonoBehaviour base with protected text, gradient, shadow and outline
 * fields for subclasses.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UIUtil
{
    [ExecuteInEditMode]
    public class FontBase : MonoBehaviour
    {
        protected Text text;
        protected CustomGradient gradient;
        protected Shadow shadow;
        protected Outline outline;
    }
    public class FontGreen : FontBase
    {

    }
}
