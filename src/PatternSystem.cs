using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Lays the track ahead of the player in sections, each one pattern of rows on the three lanes
/// (x = -2, 0, 2). A section the player has passed (its ColliderSpawnCheck latches) is cleared and
/// laid again ahead of the others; its buildings go back through Building.Reset. While isrocket,
/// sections are laid as coins at flight height instead.
/// </summary>
public class PatternSystem : MonoBehaviour
{
    public static PatternSystem instance;
    public bool isrocket, loadingComplete;

    // One template for each letter of kinds, in the same order.
    public GameObject[] templates;
    // Side buildings, two lent to each section.
    public Building[] buildings;

    /// <summary>
    /// The pattern data: one string per pattern, six rows from near to far split by spaces, each
    /// row naming the left, middle and right lane ('.' is empty).
    /// </summary>
    static readonly string[] patterns = {
        "c.. c.. cB. c.. .m. .V.",
        ".c. .c. .c. B.B .c. .c.",
        "..c T.c ..c ..c .X. ...",
        "c.. c.. c.. .j. .c. .c.",
        ".c. .r. ... V.. ..c ..c",
        "c.c c.c .T. ..V .x. ...",
        "..c ..c .s. B.. ..c ..c",
        "... .w. c.. c.. cX. ...",
        ".c. .h. .c. UUU .c. .f.",
    };
    const string rocketPattern = "ccc .c. ccc .c. ... ...";
    // Lower case letters are items: coin, magnet, double jump, rocket, multiply, sprint, slow,
    // heart, face. Upper case letters are obstacles: barrier, box, train, car, tunnel.
    const string kinds = "cmjrxswhfBXTVU";
    // Rows are rowLength apart, six to a section; the first stretch starts at startZ, and a
    // section is recycled behind its last row, once out of the camera's view.
    const float rowLength = 5f, length = 6 * rowLength, flightHeight = 4f, startZ = 10f, behind = 10f;
    const int sectionCount = 4;

    List<ColliderSpawnCheck> sections = new List<ColliderSpawnCheck>();
    float nextZ;
    bool wasrocket;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        for (int i = 0; i < sectionCount; i++)
        {
            ColliderSpawnCheck section = new GameObject("Section").AddComponent<ColliderSpawnCheck>();
            section.transform.parent = transform;
            section.headParent = section.gameObject;
            sections.Add(section);
        }
        Reset();
    }

    void Update()
    {
        // A lift-off or a landing lays again the sections still well ahead, so the flight coins
        // come at once and end with the flight.
        if (isrocket != wasrocket)
        {
            wasrocket = isrocket;
            foreach (ColliderSpawnCheck section in sections)
            {
                float z = section.transform.position.z - length - behind;
                if (z > Controller.instance.transform.position.z + 2 * rowLength)
                {
                    Lay(section, z);
                }
            }
        }
        foreach (ColliderSpawnCheck section in sections)
        {
            if (section.isCollision)
            {
                Lay(section, nextZ);
                nextZ += length;
            }
        }
    }

    /// <summary>
    /// Lays the first stretch again from startZ, for a new run.
    /// </summary>
    public void Reset()
    {
        nextZ = startZ;
        foreach (ColliderSpawnCheck section in sections)
        {
            Lay(section, nextZ);
            nextZ += length;
        }
        loadingComplete = true;
    }

    /// <summary>
    /// Clears a section and lays a pattern in it from z on. The section's own z is its far end
    /// plus behind, where ColliderSpawnCheck measures the player.
    /// </summary>
    void Lay(ColliderSpawnCheck section, float z)
    {
        Transform t = section.transform;
        for (int i = t.childCount - 1; i >= 0; i--)
        {
            Transform child = t.GetChild(i);
            if (child.GetComponent<Building>() != null) child.GetComponent<Building>().Reset();
            else Destroy(child.gameObject);
        }
        float far = length + behind;
        t.position = new Vector3(0f, 0f, z + far);
        section.isCollision = false;
        string[] rows = (isrocket ? rocketPattern : patterns[Random.Range(0, patterns.Length)]).Split(' ');
        for (int row = 0; row < rows.Length; row++)
        {
            for (int lane = 0; lane < 3; lane++)
            {
                int kind = kinds.IndexOf(rows[row][lane]);
                if (kind < 0) continue;
                GameObject laid = Instantiate(templates[kind]) as GameObject;
                laid.transform.parent = t;
                laid.transform.localPosition = templates[kind].transform.position + new Vector3(lane * 2f - 2f, isrocket ? flightHeight : 0f, row * rowLength - far);
                if (laid.GetComponent<CarHorn>() != null) laid.GetComponent<CarHorn>().HornStart();
            }
        }
        int side = -1;
        foreach (Building building in buildings)
        {
            if (!building.buildingActive && side <= 1)
            {
                building.buildingActive = true;
                building.transform.parent = t;
                building.transform.localPosition = new Vector3(side * 6f, 0f, -far);
                side += 2;
            }
        }
    }
}
