(function () {
    var table = document.getElementById('GbjlSectionUserTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlSectionUser/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlSectionUser/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-section-user/all-list',
        filterForm: '#GbjlSectionUserFilterForm',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            'userId',
            'sectionName'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlSectionUserButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
