/*
 * Spreads the characters of a UI Text apart by shifting each character's quad sideways in the
 * vertex list. The spacing property stores the amount and marks the graphic's vertices dirty so
 * ModifyVertices runs again. ModifyVertices splits the text into lines, offsets each character by
 * its index in its line times the scaled spacing, and shifts each line back by a share of its
 * added width chosen by the horizontal alignment, so left, centered and right text stay anchored.
 */
using System.Collections.Generic;
using UnityEngine.Serialization;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Effects/Letter Spacing", 14)]
    public class LetterSpacing : BaseVertexEffect
    {
        [SerializeField]
        float m_spacing;//文字间距

        protected LetterSpacing()
        { }

        public float spacing
        {
            get { return m_spacing; }
            set
            {
                // Setting an equal value returns early, so the vertices are not marked dirty.
                if (m_spacing == value)
                    return;
                m_spacing = value;
                if (graphic != null)
                    graphic.SetVerticesDirty();
            }
        }

        public override void ModifyVertices(List<UIVertex> verts)
        {
            if (!IsActive())
                return;

            Text text = GetComponent<Text>();
            if(text == null){
                Debug.LogWarning("LetterSpacing: Missing Text component");
                return;
            }

            string[] lines = text.text.Split('\n');

            Vector3 direction = Vector3.right;

            // Spacing is in hundredths of the font size: spacing 10 at font size 30 gives 3 units
            // per character.
            var size = m_spacing * text.fontSize / 100;//文字间距

            
            // Fraction of a line's added width to shift back: 0 for left, 0.5 for center and 1 for
            // right alignment.
            float alignmentFactor = 0;
            switch (text.alignment)
            {
            case TextAnchor.LowerLeft: alignmentFactor = 0.0f; break;
            case TextAnchor.LowerCenter: alignmentFactor = 0.5f; break;
            case TextAnchor.LowerRight: alignmentFactor = 1.0f; break;

            case TextAnchor.MiddleLeft: alignmentFactor = 0.0f; break;
            case TextAnchor.MiddleCenter: alignmentFactor = 0.5f; break;
            case TextAnchor.MiddleRight: alignmentFactor = 1.0f; break;

            case TextAnchor.UpperLeft: alignmentFactor = 0.0f; break;
            case TextAnchor.UpperCenter: alignmentFactor = 0.5f; break;
            case TextAnchor.UpperRight: alignmentFactor = 1.0f; break;
            }

            int characterCount = 0;
            for(int i = 0; i < lines.Length; ++i)
            {
                string line = lines[i];
                // A line gains (length - 1) gaps. For 5 characters, size 3, centered: 4 * 3 * 0.5
                // = 6, so the offsets run -6, -3, 0, 3, 6.
                float lineOffset = (line.Length - 1) * size * alignmentFactor;

                for (int index = 0; index < line.Length; ++index)
                {

                    // The quad of character n is read as vertices 4n to 4n + 3.
                    int idx0 = characterCount * 4 + 0;
                    int idx1 = characterCount * 4 + 1;
                    int idx2 = characterCount * 4 + 2;
                    int idx3 = characterCount * 4 + 3;
                    // Stops as soon as a quad would lie past the end of the vertex list, leaving
                    // later characters unshifted.
                    if(idx3 > verts.Count - 1)
                        return;

                    UIVertex v0 = verts[idx0];
                    UIVertex v1 = verts[idx1];
                    UIVertex v2 = verts[idx2];
                    UIVertex v3 = verts[idx3];

                    var outVec = direction * (size * index - lineOffset);

                    v0.position += outVec;
                    v1.position += outVec;
                    v2.position += outVec;
                    v3.position += outVec;

                    verts[idx0] = v0;
                    verts[idx1] = v1;
                    verts[idx2] = v2;
                    verts[idx3] = v3;

                    characterCount++;
                }

                // Counts the newline as well, so the next line's quads are indexed one quad
                // further on.
                characterCount++;
            }
        }
    }
}
