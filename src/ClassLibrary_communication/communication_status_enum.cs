/*
 * Lists communication states; with no access modifier the enum is internal to its assembly.
 */
namespace ClassLibrary_communication
{
    //1.通信状态枚举.
    enum communication_status_enum
    {
        free,
        login,
        set_password,
        reset_password,
        down_load,
        up_load,
        init_machine,
        measure_distance,
        monitor,
    }; 

}
