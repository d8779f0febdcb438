/*
 * A known shop website: its ID, display Name and Web home address.
 */
namespace PriceWatch.Data
{
    public class Website
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public string Web { get; set; }
    }
}
