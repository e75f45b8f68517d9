/*
 * Checks ProvingData equality. Two instances are equal only when DocId, HashOid and HashValue all
 * match, and a difference in any one of them makes them unequal. Null is unequal, and GetHashCode
 * agrees with Equals, so hashing collections treat equal instances as one.
 */
using System.Linq;
using Xunit;

namespace Valrotra.QESSigner.Tests
{
    public class ProvingDataTests
    {
        [Fact]
        public void EqualsComparesDocIdHashOidAndHashValue()
        {
            ProvingData proof = new ProvingData { DocId = "doc-1", HashOid = "2.16.840.1.101.3.4.2.1", HashValue = "AQID" };

            Assert.True(proof.Equals(new ProvingData { DocId = "doc-1", HashOid = "2.16.840.1.101.3.4.2.1", HashValue = "AQID" }));
            Assert.False(proof.Equals(new ProvingData { DocId = "doc-2", HashOid = "2.16.840.1.101.3.4.2.1", HashValue = "AQID" }));
            Assert.False(proof.Equals(new ProvingData { DocId = "doc-1", HashOid = "1.3.14.3.2.26", HashValue = "AQID" }));
            Assert.False(proof.Equals(new ProvingData { DocId = "doc-1", HashOid = "2.16.840.1.101.3.4.2.1", HashValue = "BAUG" }));
            // Equals(null) must answer false rather than throw.
            Assert.False(proof.Equals(null));
            // Hashed comparisons, as LINQ's Distinct and Except make, find equal proofs equal too.
            Assert.Single(new[] { proof, new ProvingData { DocId = "doc-1", HashOid = "2.16.840.1.101.3.4.2.1", HashValue = "AQID" } }.Distinct());
        }
    }
}
