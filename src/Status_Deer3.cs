public class Status_Deer3 : Status_deer {
}
