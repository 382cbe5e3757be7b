/*
 * Asset that holds the five mode assets the game switches between. They are set in the inspector
 * and read through getter-only properties. Other code compares modes by instance, for example when
 * a reaction or text ends and sets CurrentModus back to NormalModus.
 */
using UnityEngine;
[CreateAssetMenu(menuName = "Modus/Collection")]
public class ModusCollection : ScriptableObject
{

    [SerializeField]
    private ModusType startModus;
    
    [SerializeField]
    private ModusType normalModus;

        [SerializeField]
    private ModusType holdingModus;


    [SerializeField]
    private ModusType talkModus;

    [SerializeField]
    private ModusType helpModus;

    public ModusType StartModus{
        get{
            return startModus;
        }
    }
     public ModusType NormalModus{
        get{
            return normalModus;
        }
    }
     public ModusType HoldingModus{
        get{
            return holdingModus;
        }
    }
     public ModusType TalkModus{
        get{
            return talkModus;
        }
    }

     public ModusType HelpModus{
        get{
            return helpModus;
        }
    }  

}
