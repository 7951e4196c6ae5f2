namespace atfemberlib
{
    public class ElementConverter
    {
        /// <summary>
        /// The element and its children, recursively, as ElementDTOs.
        /// </summary>
        public static ElementDTO convertToDTO(Element element)
        {
            ElementDTO dto = new ElementDTO();
            dto.Number = element.Number;
            dto.Identifier = element.Identifier;
            dto.Children = element.Children.ConvertAll(convertToDTO);
            return dto;
        }
    }
}
