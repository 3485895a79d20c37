using System; 

namespace Cyviza.LanveLix.PPCClient 
{   
    // Summary: 
    //     Represents attribute that specifies how control that given to ResizeController 
    //     must behave. 
    public class ResizeAttribute : Attribute 
    { 
        // Summary: 
        //     Constructs an instance of the ResizeAttribute class. 
        public ResizeAttribute(string s, FieldSaveType fst)
        {
            // Both values are fixed at construction and exposed read-only.
            saveType = fst;
            name = s;
        }

        // Summary: 
        //     Represent how control must behave if form gets resized. 
        public FieldSaveType SaveType { get { return saveType; } }
        /// <summary>
        /// Chooses whether visibility, size and position, or nothing of the tagged control is
        /// saved.
        /// </summary>
        private FieldSaveType saveType;

        // Summary: 
        //     Represent name of the control used when save/load control's properties.
        public string Name { get { return name; } }
        /// <summary>
        /// Key under which the control's saved properties are stored and found again, so it must
        /// stay stable.
        /// </summary>
        private string name;
    }

    // Summary: 
    //     Represent visible state of the controls into the Form that controlled by ResizeController. 
    public enum FieldSaveType 
    { 
        // Summary: 
        //     Only visible field like control saves. 
        Visible, 
        // Summary: 
        //     Size & Position field will be saved. 
        SizeNPos, 
        // Summary: 
        //     Non of the visible states be saved. 
        NonVisibile, 
    } 
} 
