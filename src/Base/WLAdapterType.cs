namespace QUARANIA.Base
{
    /// <summary>
    /// Describes the type of data retrieval and manipulation used by Adapter
    /// </summary>
    public enum WLAdapterType
    {
        /// <summary>
        /// Unknown adapter
        /// </summary>
        NotSpecified,
        /// <summary>
        /// XML file
        /// </summary>
        XML,
        /// <summary>
        /// Microsoft SQL Server database
        /// </summary>
        MSSQL,
        /// <summary>
        /// Oracle database
        /// </summary>
        ORACLE,
        /// <summary>
        /// MySQL database
        /// </summary>
        MYSQL,
        /// <summary>
        /// PostgreSQL database
        /// </summary>
        POSTGRESQL,
        /// <summary>
        /// SOAP service
        /// </summary>
        SOAP,
    }
}
