/*
 * Defines job kinds, each carrying a Display name that differs from its member name.
 */
using System.ComponentModel.DataAnnotations;

namespace LMObjectsFactoryCommon
{
    public enum JobType
    {
        [Display(Name = "ADD_OBJECT")]
        CREATE_ADD_OBJECT,
        [Display(Name = "MODIFY_EXISTING_OBJECT")]
        LOAD_MODIFY_OBJECT        
    }

    
}
