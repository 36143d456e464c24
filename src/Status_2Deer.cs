public class Status_2Deer : Status_deer {
}
