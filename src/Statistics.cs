namespace Rensaren
{
    public enum StatisticType { None, Average, Max, Min, Total, Current, Count }

    public enum TimePeriod { None, Hour, Day, Week, Month }

    /// <summary>Summary of a history series; each value is NaN until the series sets it.</summary>
    internal class Statistics
    {
        public double average = double.NaN;
        public double max = double.NaN;
        public double min = double.NaN;
        public double total = double.NaN;
        public double current = double.NaN;
        public double sum = double.NaN;
        public int count;
    }

    /// <summary>A report row: the value it is ranked by and the texts it shows.</summary>
    internal class NodeData
    {
        public double value;
        public string[] other;

        public NodeData(double value)
        {
            this.value = value;
        }
    }
}
