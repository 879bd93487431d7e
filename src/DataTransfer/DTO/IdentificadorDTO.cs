namespace DataTransfer.DTO
{
    // What a save answers: the record's id and its new version stamp.
    public class IdentificadorDTO
    {
        public int Id { get; set; }
        public long TimeStamp { get; set; }
    }
}
